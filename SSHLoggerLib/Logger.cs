/*
 * Wraps a log4net ILog so messages at debug, info, warn, error and fatal level can be written with
 * the calling method's name in front, or with exception details merged into a format string. The
 * static constructor loads the log4net configuration before any logger is created. Instance
 * overloads check the level of the ILog from the constructor and forward to the ILog overloads,
 * which check the level again and write. The ToLog and ToILog variants first pass format and
 * arguments through GetFormatAndArguments, while the Internal variants hand them to log4net
 * unchanged. GetMethodName reads the stack and skips every consecutive Logger frame, so the name
 * logged is that of the first caller outside this class.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Text.RegularExpressions;
using log4net;
using log4net.Config;

namespace SSHLoggerLib
{
    /// <summary>
    /// Holds one ILog, fixed at construction; instance overloads write only to it, while the ILog
    /// overloads write to whatever log is passed in.
    /// </summary>
    public class Logger
    {
        #region Constants

        /// <summary>
        /// Equals true; passing it as isInternal to the two-argument constructor makes
        /// GetAdditionalInfo return an empty string.
        /// </summary>
        public const bool INTERNAL = true;

        #endregion

        private ILog _log = null;
        /// <summary>
        /// Read only by GetAdditionalInfo; stays false unless the two-argument constructor sets it.
        /// </summary>
        private bool _internal = false;

        public Logger(string logName)
        {
            // The static constructor has already run, so the logger is looked up after the
            // configuration file has been loaded.
            _log = LogManager.GetLogger(logName);
        }

        public Logger(string logName, bool isInternal)
        {
            _log = LogManager.GetLogger(logName);
            _internal = isInternal;
        }

        public bool IsDebugEnabled { get { return _log.IsDebugEnabled; } }
        /// <summary>
        /// Exposes the wrapped ILog so callers can pass it to the ILog overloads or use log4net
        /// directly.
        /// </summary>
        public ILog Log { get { return _log; } }


        private static string GetMethodName()
        {
            // Frame 0 is this method; the library frames above it are skipped, however many sit
            // between here and the method to name. For example, Debug(string) calls
            // Debug(ILog, ...), which calls here, while a caller of Debug(ILog, ...) adds only one.
            StackTrace trace = new StackTrace();
            // Starts at 1 because frame 0 is GetMethodName itself.
            int frame = 1;
            while (trace.GetFrame(frame).GetMethod().DeclaringType == typeof(Logger))
                frame++;
            // Only the bare method name plus "()" is returned, with no type name; for example, a
            // caller named Connect yields "Connect()".
            return trace.GetFrame(frame).GetMethod().Name + "()";
        }

        /// <summary>
        /// Runs once, before the first use of Logger, and reads the log4net settings from
        /// LoggerProperties.xml in a subfolder of the common application data folder.
        /// </summary>
        static Logger()
        {            
            string strAppFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Brightfield Software\\";
            string strLogPropertiesPath = strAppFolder + "LoggerProperties.xml";

            // ConfigureAndWatch also reloads the configuration whenever that file changes, so
            // levels and appenders can be changed while the program runs.
            XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(strLogPropertiesPath));
        }

        /// <summary>
        /// Returns an empty string for internal loggers and otherwise a fixed note, which is added
        /// as the last format argument.
        /// </summary>
        private string GetAdditionalInfo() { if (_internal) return string.Empty; else return "Contact Avner - It is his fault."; }

        /// <summary>
        /// This short form always passes false for getAdditionalInfo, so no note placeholder is
        /// added.
        /// </summary>
        private object[] GetFormatAndArguments(Exception e, ref string format, object[] p) { return GetFormatAndArguments(false, e, ref format, p); }
        /// <summary>
        /// Builds the argument array for a log4net XxxFormat call and rewrites format through ref
        /// when placeholders are added. The caller's arguments keep indices 0 to len-1, and the
        /// exception fields and the optional note take the indices after them.
        /// </summary>
        private object[] GetFormatAndArguments(bool getAdditionalInfo, Exception e, ref string format, object[] p)
        {
            object[] formatArguments = null;

            try
            {
                // A null p counts as zero arguments; ErrorFormat(Exception, string) passes null in
                // exactly this way.
                int len = (p == null) ? 0 : p.Length;

                if (null == e)
                {
                    if (getAdditionalInfo)
                    {
                        // The note's index is the number of '{' characters in format. For "{0} and
                        // {1}" that count is 2, which gives "{2}", equal to len when each argument
                        // appears once.
                        string infoStr = "{" + Regex.Matches(format, "{" + "").Count.ToString() + "}";
                        format += infoStr;
                    }

                    // When there is no exception and no note, the result is simply a copy of p,
                    // and format is left unchanged.
                    formatArguments = new object[(getAdditionalInfo) ? len + 1 : len];

                    if (null != p) Array.Copy(p, formatArguments, len);

                    if (getAdditionalInfo) formatArguments[len] = GetAdditionalInfo();
                }
                else
                {
                    // Doubled braces produce literal braces in the result, so for len = 2 this
                    // yields "EXCEPTION {2} at {3}.\r\nStack Trace: {4}", with the exception
                    // fields placed after the caller's arguments.
                    string strTemp = string.Format("EXCEPTION {{{0}}} at {{{1}}}.\r\nStack Trace: {{{2}}}", len, len + 1, len + 2);
                    // The exception header comes first and the caller's format follows after a
                    // space; with an empty format, the text ends in that space.
                    string newformat = strTemp + " " + format;

                    if (getAdditionalInfo)
                    {
                        // Adds 3 for the three exception placeholders, which are not counted in
                        // the original format.
                        string infoStr = "{" + (Regex.Matches(format, "{" + "").Count + 3).ToString() + "}";
                        newformat += infoStr;
                    }

                    format = newformat;

                    // Makes room for len caller arguments plus message, source and stack trace,
                    // and one more slot when the note is included.
                    formatArguments = new object[(getAdditionalInfo) ? len + 4 : len + 3];

                    if (null != p) Array.Copy(p, formatArguments, len);

                    formatArguments[len] = e.Message;
                    formatArguments[len + 1] = e.Source;
                    // Line breaks in the stack trace become ", " so the trace stays on one log
                    // line.
                    formatArguments[len + 2] = e.StackTrace.Replace("\r\n", ", ");

                    if (getAdditionalInfo) formatArguments[len + 3] = GetAdditionalInfo();
                }
            }
            catch (Exception)
            {
                // Any exception is swallowed, and the method returns whatever formatArguments
                // holds at that moment: null if the array was not yet allocated, otherwise an
                // array filled only up to the step that threw.
                try
                {
                }
                catch
                {
                }
            }

            return formatArguments;
        }

        /// <summary>
        /// With includeMethodName, the message gets the caller's name in front, for example
        /// "Connect(): opened"; GetMethodName skips this frame and any Logger overload above it.
        /// </summary>
        public void Debug(ILog log, string strMessage, bool includeMethodName)
        {
            if (log.IsDebugEnabled)
            {
                if (includeMethodName)
                {                    
                    log.DebugFormat("{0}: {1}", GetMethodName(), strMessage);
                }
                else
                {
                    log.Debug(strMessage);
                }
            }
        }

        /// <summary>
        /// Passes format and p straight to log4net without going through GetFormatAndArguments.
        /// </summary>
        public void InternalDebugFormat(ILog log, string format, params object[] p)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat(format, p);
        }

        /// <summary>
        /// With no exception, GetFormatAndArguments returns a copy of p and leaves format as it is,
        /// so the output matches InternalDebugFormat, except that a null p becomes an empty array.
        /// </summary>
        public void DebugFormatToLog(ILog log, string format, params object[] p)
        {
            if (log.IsDebugEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(null, ref format, p);
                log.DebugFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Same shape as Debug(ILog, string, bool), at info level.
        /// </summary>
        public void Info(ILog log, string strMessage, bool includeMethodName)
        {
            if (log.IsInfoEnabled)
            {
                if (includeMethodName)
                {
                    log.InfoFormat("{0}: {1}", GetMethodName(), strMessage);
                }
                else
                {
                    log.Info(strMessage);
                }
            }
        }

        public void InternalInfoFormat(ILog log, string format, params object[] p)
        {
            if (log.IsInfoEnabled)
                log.InfoFormat(format, p);
        }

        public void InfoFormatToILog(ILog log, string format, params object[] p)
        {
            if (log.IsInfoEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(null, ref format, p);
                log.InfoFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Same shape as Debug(ILog, string, bool), at warn level.
        /// </summary>
        public void Warn(ILog log, string strMessage, bool includeMethodName)
        {
            if (log.IsWarnEnabled)
            {
                if (includeMethodName)
                {
                    log.WarnFormat("{0}: {1}", GetMethodName(), strMessage);
                }
                else
                {
                    log.Warn(strMessage);
                }
            }
        }

        public void InternalWarnFormat(ILog log, string format, params object[] p)
        {
            if (log.IsWarnEnabled)
                log.WarnFormat(format, p);
        }

        public void WarnFormatToILog(ILog log, string format, params object[] p)
        {
            if (log.IsWarnEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(null, ref format, p);
                log.WarnFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Same shape as Debug(ILog, string, bool), at error level.
        /// </summary>
        public void Error(ILog log, string strMessage, bool includeMethodName)
        {
            if (log.IsErrorEnabled)
            {
                if (includeMethodName)
                {
                    log.ErrorFormat("{0}: {1}", GetMethodName(), strMessage);
                }
                else
                {
                    log.Error(strMessage);
                }
            }
        }

        public void InternalErrorFormat(ILog log, string format, params object[] p)
        {
            if (log.IsErrorEnabled)
                log.ErrorFormat(format, p);
        }

        public void ErrorFormatToILog(ILog log, string format, params object[] p)
        {
            if (log.IsErrorEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(null, ref format, p);
                log.ErrorFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Passes false for getAdditionalInfo explicitly, so its output matches ErrorFormatToLog.
        /// </summary>
        public void InternalErrorFormat(ILog log, Exception e, string format, params object[] p)
        {
            if (log.IsErrorEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(false, e, ref format, p);
                log.ErrorFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// For example, with e.Message "timeout", format "Op {0}" and p = {"read"}, the line reads
        /// "EXCEPTION timeout at &lt;source&gt;.", then a new line, then "Stack Trace:
        /// &lt;trace&gt; Op read".
        /// </summary>
        public void ErrorFormatToLog(ILog log, Exception e, string format, params object[] p)
        {
            if (log.IsErrorEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(e, ref format, p);
                log.ErrorFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Logs only the exception; because format starts empty, the text is the three-field header
        /// followed by a single space.
        /// </summary>
        public void InternalErrorFormat(ILog log, Exception e)
        {
            if (log.IsErrorEnabled)
            {
                string format = string.Empty;
                object[] formatArguments = GetFormatAndArguments(false, e, ref format, null);
                log.ErrorFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Same output as InternalErrorFormat(ILog, Exception), reached through the short form of
        /// GetFormatAndArguments.
        /// </summary>
        public void ErrorFormatToILog(ILog log, Exception e)
        {
            if (log.IsErrorEnabled)
            {
                string format = string.Empty; ;
                object[] formatArguments = GetFormatAndArguments(e, ref format, null);
                log.ErrorFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Same shape as Debug(ILog, string, bool), at fatal level.
        /// </summary>
        public void Fatal(ILog log, string strMessage, bool includeMethodName)
        {
            if (log.IsFatalEnabled)
            {
                if (includeMethodName)
                {
                    log.FatalFormat("{0}: {1}", GetMethodName(), strMessage);
                }
                else log.Fatal(strMessage);
            }
        }

        public void InternalFatalFormat(ILog log, string format, params object[] p)
        {
            if (log.IsFatalEnabled)
                log.FatalFormat(format, p);
        }

        /// <summary>
        /// Routes through GetFormatAndArguments with no exception, so format and arguments reach
        /// log4net unchanged apart from copying.
        /// </summary>
        public void FatalFormatToLog(ILog log, string format, params object[] p)
        {
            if (log.IsFatalEnabled)
            {
                object[] formatArguments = GetFormatAndArguments(null, ref format, p);
                log.FatalFormat(format, formatArguments);
            }
        }

        /// <summary>
        /// Static overloads work on any ILog. GetMethodName skips DebugMethodStart and
        /// debugFormatMethod, so the caller is named.
        /// </summary>
        public static void DebugMethodStart(ILog log)
        {
            debugFormatMethod(log, "Start");
        }
        public static void DebugMethodEnd(ILog log)
        {
            debugFormatMethod(log, "End");
        }

        /// <summary>
        /// Writes "&lt;caller&gt;(): Start" or "&lt;caller&gt;(): End" at debug level, for example
        /// "Connect(): Start".
        /// </summary>
        private static void debugFormatMethod(ILog log, string moreInfo)
        {
            if (log.IsDebugEnabled)
                log.DebugFormat("{0}: {1}", GetMethodName(), moreInfo);
        }

#region Overloaded methods

        /// <summary>
        /// Instance overloads use the logger from the constructor.
        /// </summary>
        public void Debug(string strMessage)
        {
            // This check repeats the one inside Debug(ILog, ...), and this form always includes
            // the method name.
            if (_log.IsDebugEnabled) Debug(_log, strMessage, true);
        }

        public void Debug(string strMessage, bool includeMethodName)
        {
            if (_log.IsDebugEnabled) Debug(_log, strMessage, includeMethodName);
        }

        public void InternalDebugFormat(string format, params object[] p)
        {
            if (_log.IsDebugEnabled) InternalDebugFormat(_log, format, p);
        }

        public void DebugFormat(string format, params object[] p)
        {
            // Goes through GetFormatAndArguments, unlike InternalDebugFormat, which hands p to
            // log4net directly.
            if (_log.IsDebugEnabled) DebugFormatToLog(_log, format, p);
        }

        public void Info(string strMessage)
        {
            if (_log.IsInfoEnabled) Info(_log, strMessage, true);
        }

        public void Info(string strMessage, bool includeMethodName)
        {
            if (_log.IsInfoEnabled) Info(_log, strMessage, includeMethodName);
        }

        public void InternalInfoFormat(string format, params object[] p)
        {
            if (_log.IsInfoEnabled) InternalInfoFormat(_log, format, p);
        }

        public void InfoFormat (string format, params object[] p)
        {
            // Same routing as DebugFormat, at info level.
            if (_log.IsInfoEnabled) InfoFormatToILog(_log, format, p);
        }

        public void Warn(string strMessage)
        {
            if (_log.IsWarnEnabled) Warn(_log, strMessage, true);
        }

        public void Warn(string strMessage, bool includeMethodName)
        {
            if (_log.IsWarnEnabled) Warn(_log, strMessage, includeMethodName);
        }

        public void InternalWarnFormat(string format, params object[] p)
        {
            if (_log.IsWarnEnabled) InternalWarnFormat(_log, format, p);
        }

        public void WarnFormat(string format, params object[] p)
        {
            // Same routing as DebugFormat, at warn level.
            if (_log.IsWarnEnabled) WarnFormatToILog(_log, format, p);
        }

        public void Error(string strMessage)
        {
            if (_log.IsErrorEnabled) Error(_log, strMessage, true);
        }

        public void Error(string strMessage, bool includeMethodName)
        {
            if (_log.IsErrorEnabled) Error(_log, strMessage, includeMethodName);
        }

        public void InternalErrorFormat(string format, params object[] p)
        {
            if (_log.IsErrorEnabled) InternalErrorFormat(_log, format, p);
        }

        public void ErrorFormat(string format, params object[] p)
        {
            if (_log.IsErrorEnabled) ErrorFormatToILog(_log, format, p);
        }

        public void InternalErrorFormat(Exception e, string format, params object[] p)
        {
            if (_log.IsErrorEnabled) InternalErrorFormat(_log, e, format, p);
        }

        public void ErrorFormat(Exception e, string str)
        {
            // A null literal binds to p as the array itself rather than as one null argument, so
            // GetFormatAndArguments sees len 0; the level check is left to the overload called
            // here.
            ErrorFormat(e, str, null);
        }

        public void ErrorFormat(Exception e, string format, params object[] p)
        {
            // Adds the exception header in front of the caller's format before writing.
            if (_log.IsErrorEnabled) ErrorFormatToLog(_log, e, format, p);
        }

        public void InternalErrorFormat(Exception e)
        {
            // Logs only the exception fields, with no caller format.
            if (_log.IsErrorEnabled) InternalErrorFormat(_log, e);
        }

        public void ErrorFormat(Exception e)
        {
            if (_log.IsErrorEnabled) ErrorFormatToILog(_log, e);
        }

        public void Fatal(string strMessage)
        {
            if (_log.IsFatalEnabled) Fatal(_log, strMessage, true);
        }

        public void Fatal(string strMessage, bool includeMethodName)
        {
            if (_log.IsFatalEnabled) Fatal(_log, strMessage, includeMethodName);
        }

        public void InternalFatalFormat(string format, params object[] p)
        {
            if (_log.IsFatalEnabled) InternalFatalFormat(_log, format, p);
        }

        public void FatalFormat(string format, params object[] p)
        {
            // Same routing as DebugFormat, at fatal level.
            if (_log.IsFatalEnabled) FatalFormatToLog(_log, format, p);
        }

        public void DebugMethodStart()
        {
            // Calls debugFormatMethod directly, and GetMethodName skips both Logger frames, so the
            // name logged is still that of the method calling DebugMethodStart.
            if (_log.IsDebugEnabled) debugFormatMethod(_log, "Start");
        }

        public void DebugMethodEnd()
        {
            if (_log.IsDebugEnabled) debugFormatMethod(_log, "End");
        }

#endregion overloaded methods
    }
}
