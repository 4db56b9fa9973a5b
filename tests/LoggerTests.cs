/*
 * Checks the text a Logger writes to the shared log file in the common application data folder:
 * level, logger name, exception message, caller method name and formatted arguments. Each test
 * tags its messages with a fresh GUID and searches the file for that tag, so lines from earlier
 * runs cannot match.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SSHLoggerLib;
using Xunit;

namespace Tests
{
    public class LoggerTests
    {
        static readonly string logFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Brightfield Software/Logs/Log.txt";

        static string LogLine(string marker)
        {
            // Shares read, write and delete so the file can be read while the logger holds it;
            // returns the last line containing the marker, or null when none does.
            using (var stream = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd().Split('\n').LastOrDefault(l => l.Contains(marker));
        }

        static Exception Thrown(string message)
        {
            try { throw new InvalidOperationException(message); }
            catch (Exception e) { return e; }
        }

        /// <summary>
        /// NoInlining keeps the test method in its own stack frame, which the caller-name
        /// assertions depend on.
        /// </summary>
        [Fact, MethodImpl(MethodImplOptions.NoInlining)]
        public void WritesLevelsWithCallerNameAndExceptionText()
        {
            var logger = new Logger("x");
            string id = Guid.NewGuid().ToString("N");

            logger.ErrorFormat(Thrown("broken " + id), "value {0}", 1);
            Assert.Contains("ERROR x - EXCEPTION broken " + id + " at ", LogLine("broken " + id));
            // The formatted text may come on a later line than the exception, so it is looked for
            // in everything after the marker instead of in the marker's line.
            Assert.Contains("value 1", File.ReadAllText(logFile).Split(new[] { "broken " + id }, StringSplitOptions.None)[1]);

            logger.Debug("m" + id);
            Assert.Contains("WritesLevelsWithCallerNameAndExceptionText(): m" + id, LogLine("m" + id));
        }

        [Fact, MethodImpl(MethodImplOptions.NoInlining)]
        public void CallerTextFollowsTheExceptionAndInternalFormatPassesThrough()
        {
            var logger = new Logger("x");
            string id = Guid.NewGuid().ToString("N");
            logger.ErrorFormat(Thrown("first " + id), "value {0} " + id, 1);
            var text = File.ReadAllText(logFile);
            // The exception message must come before the formatted text.
            Assert.True(text.IndexOf("first " + id) < text.IndexOf("value 1 " + id));

            // The argument's braces reach the log unchanged, so the result is not formatted a
            // second time.
            logger.InternalWarnFormat("{0} as is " + id, "{x}");
            Assert.Contains("WARN", LogLine("{x} as is " + id));

            logger.DebugMethodStart();
            // DebugMethodStart writes the calling method's name followed by (): Start.
            Assert.Contains("CallerTextFollowsTheExceptionAndInternalFormatPassesThrough(): Start", LogLine("(): Start"));
        }
    }
}
