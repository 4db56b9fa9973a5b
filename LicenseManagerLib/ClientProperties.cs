/*
 * Holds the customer license record and the static logic around it: loading the encrypted license
 * file into a shared cache, installing an activation archive, deciding whether the license is
 * valid for this machine, tracking the trial start in the registry, and building the license text
 * shown to the user. InitLicense fills the cache that CheckLicenseValidity, GetNumberOfMonitors
 * and the message builders read through LoadDecrypted. It must therefore run first, and again
 * after the license file changes, which Activate does itself. Reading falls back from the current
 * XML format to the legacy one when the first read throws.
 */
using Ionic.Zip;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Utilities;
using System.Net.NetworkInformation;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32.SafeHandles;

using log4net;

namespace LicenseManagerLib
{
    /// <summary>
    /// The root element name differs from the one on LegacyClientProperties, so under XmlSerializer
    /// a file written in one format does not deserialize as the other. InitLicense and Load retry
    /// with the legacy type when the first read throws.
    /// </summary>
    [XmlRoot(ElementName = "CustomerProperties")]
    public class ClientProperties
    {

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Read once when the static fields are initialized. licenseFilePath is built from it
        /// below, so assigning this field later does not move the file that the license methods
        /// read.
        /// </summary>
        public static String licenseFileDirectory = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Brightfield Systems");
        static String licenseFileName = "license.lic";
        static String licenseFilePath = Path.Combine(licenseFileDirectory, licenseFileName);
        /// <summary>
        /// Shared cache filled by InitLicense and returned by LoadDecrypted; it stays null until
        /// InitLicense has run.
        /// </summary>
        static ClientProperties clientProperties = null;

        public string Version { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Email { get; set; }
        public string TelNumber { get; set; }
        public int MonitorsNum { get; set; }

        /// <summary>
        /// Machine identifiers the license is bound to. CheckLicenseValidity accepts the license
        /// when any entry matches a local adapter's physical address or interface Id.
        /// </summary>
        public List<string> MacAddresses { get; set; }

        public LicenseTypes LicenseType { get; set; }
        /// <summary>
        /// Null means no expiry, which CheckLicenseValidity accepts only for the Permanent license
        /// type.
        /// </summary>
        public DateTime? ExpirationData { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Defaults to true for a freshly constructed object, including the fallback object created
        /// when no license can be read.
        /// </summary>
        public bool TrialVersion { get; set; } = true;

        public ClientProperties()
        {
        }
        /// <summary>
        /// Copies every legacy field across. The single legacy ComputerID becomes the only entry in
        /// MacAddresses, so an upgraded license stays bound to that one identifier.
        /// </summary>
        public ClientProperties(LegacyClientProperties legacyCP)
        {
            this.BusinessName = legacyCP.BusinessName;
            this.Description = legacyCP.Description;
            this.Email = legacyCP.Email;
            this.ExpirationData = legacyCP.ExpirationData;
            this.FirstName = legacyCP.FirstName;
            this.LastName = legacyCP.LastName;
            this.LicenseType = legacyCP.LicenseType;
            MacAddresses = new List<string>() { legacyCP.ComputerID };
            this.MonitorsNum = legacyCP.MonitorsNum;   
            this.TelNumber = legacyCP.TelNumber;
            this.TrialVersion = legacyCP.TrialVersion;
            this.Version = legacyCP.Version;
        }

        /// <summary>
        /// Loads the installed license from the fixed path in the current format and, if that
        /// throws, retries the same file in the legacy format. The retry sits outside any try, so a
        /// failure there propagates to the caller. A null legacy result leaves a default trial
        /// object in the cache instead.
        /// </summary>
        public static void InitLicense()
        {
            try
            {
                clientProperties = new ClientProperties();
                clientProperties = (ClientProperties)SSHUtilities.DecryptedLoad(clientProperties, licenseFilePath);
            }
            catch (Exception e)
            {
                log.Error("InitLicense error. Probably old or unsupported XML file.",e);
                log.Info("Trying to load legacy license type.");
                LegacyClientProperties legacyClientProp = new LegacyClientProperties();
                legacyClientProp = (LegacyClientProperties)SSHUtilities.DecryptedLoad(legacyClientProp, licenseFilePath);
                if (legacyClientProp != null)
                {
                    clientProperties = new ClientProperties(legacyClientProp);
                }
                else
                {
                    log.Error("LegacyClientProperties object is null");
                    clientProperties = new ClientProperties() { TrialVersion = true };
                }
            }
        }

        /// <summary>
        /// Installs an activation archive: it extracts the archive to a temporary folder, writes
        /// driver keys from its first .txt file into the registry, and replaces the installed
        /// license with its license.lic. The two ref flags report each part separately. Any
        /// exception is logged and shown in a message box rather than thrown.
        /// </summary>
        public static void Activate(string file, ref bool licenseActivated,ref bool driverActivated)
        {
            // Maps the accepted section headers, written in the upper-cased, trimmed form that key
            // file lines are compared in, to the registry path under HKLM whose DeviceKeys subkey
            // receives the values.
            Dictionary<string, string> keys = new Dictionary<string, string>()
            {
                {"[HKEY_LOCAL_MACHINE\\SOFTWARE\\OSBASE\\IDISPLAY\\DEVICEKEYS]", "SOFTWARE\\OSBASE\\IDISPLAY"},
                { "[HKEY_LOCAL_MACHINE\\SOFTWARE\\OSBASE\\MDISPLAY\\DEVICEKEYS]", "SOFTWARE\\OSBASE\\MDISPLAY" },
                { "[HKEY_LOCAL_MACHINE\\SOFTWARE\\OSBASE\\WDISPLAY\\DEVICEKEYS]", "SOFTWARE\\OSBASE\\WDISPLAY" },
            };

            String tempFolder = Path.Combine(Path.GetTempPath(), "OsbaseActivation");
            String licenseFile = Path.Combine(tempFolder, licenseFileName);
            // Reset first, so an exception anywhere below leaves a flag false unless its step had
            // already finished.
            licenseActivated = false;
            driverActivated = false;
            try
            {
                using (var zipFile = ZipFile.Read(file))
                {
                    // Every entry is resolved to a full path and checked against this folder
                    // prefix before anything is written. A single entry resolving outside it
                    // aborts the whole extraction. The trailing separator stops a sibling folder
                    // whose name merely begins with the same text from passing the check.
                    String baseFolder = Path.GetFullPath(tempFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    foreach (ZipEntry entry in zipFile)
                    {
                        String entryPath = Path.GetFullPath(Path.Combine(tempFolder, entry.FileName));
                        if (!entryPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new InvalidDataException(String.Format("Archive entry '{0}' is outside the extraction folder.", entry.FileName));
                        }
                    }
                    // Files left from an earlier run in the same temporary folder are overwritten.
                    zipFile.ExtractAll(tempFolder, ExtractExistingFileAction.OverwriteSilently);
                }
                // Only the first .txt file found is used. Without one, the registry is left
                // untouched and driverActivated stays false.
                String activationKeysFile = Directory.GetFiles(tempFolder, "*.txt").FirstOrDefault();
                if (activationKeysFile != null)
                {
                    RegistryKey localMachineKey;
                    // Opens the registry view matching the operating system's bitness, so the keys
                    // land in the native view even from a 32-bit process.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    }
                    else
                    {
                        localMachineKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    }
                    // Stays empty until a known section header is seen, so value lines before it
                    // are skipped.
                    String regPath = string.Empty;
                    foreach (var line in File.ReadLines(activationKeysFile))
                    {
                        String checkLine = line.Trim().ToUpper();
                        // Headers are detected by a '[' at the very start of the raw line. An
                        // unrecognised header is skipped without clearing regPath, so the lines
                        // after it still go to the last known section.
                        if (line.StartsWith("["))
                        {
                            if (keys.ContainsKey(checkLine))
                            {
                                regPath = keys[checkLine];
                            }
                            continue;
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(regPath))
                                continue;
                        }
                        // Because checkLine was upper-cased, both key and value are stored in
                        // upper case. For the line "abc"="x1" the result is ABC=X1, split into key
                        // ABC and value X1. A value containing another '=' yields more than two
                        // parts, and the line is skipped.
                        var keyValuePair = checkLine.Replace("\"", String.Empty).Split('=');
                        if (keyValuePair.Count() != 2)
                            continue;
                        String key = keyValuePair[0];
                        String value = keyValuePair[1];
                        // The display key and its DeviceKeys subkey are opened, or created when
                        // missing, and disposed again for each value line.
                        var displayKey = localMachineKey.OpenSubKey(regPath, true);
                        if (displayKey == null)
                        {
                            localMachineKey.CreateSubKey(regPath);
                            displayKey = localMachineKey.OpenSubKey(regPath, true);
                        }
                        using (displayKey)
                        {
                            var deviceKeys = displayKey.OpenSubKey("DeviceKeys", true);
                            if (deviceKeys == null)
                            {
                                displayKey.CreateSubKey("DeviceKeys");
                                deviceKeys = displayKey.OpenSubKey("DeviceKeys", true);
                            }
                            using (deviceKeys)
                            {
                                deviceKeys.SetValue(key, value);
                            }
                        }
                    }

                    // Set once the .txt file has been read through, even if no line matched a
                    // known section.
                    driverActivated = true;
                }
                if (File.Exists(licenseFile))
                {
                    // The new license replaces the installed file. InitLicense must reload the
                    // cache before CheckLicenseValidity runs, because that method reads the cache
                    // rather than the file.
                    if (File.Exists(ClientProperties.GetLicenseFilePath())) File.Delete(ClientProperties.GetLicenseFilePath());
                    File.Copy(licenseFile, ClientProperties.GetLicenseFilePath());

                    ClientProperties.InitLicense();

                    licenseActivated = ClientProperties.CheckLicenseValidity();
                }
            }
            catch (Exception e)
            {
                log.Error("License Activation Error");
                MessageBox.Show(e.Message, "License Activation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Cleanup runs in its own try after the main one, so the temporary folder is removed
            // whether activation succeeded or failed. A failure here is only logged.
            try
            {
                Directory.Delete(tempFolder, true);
            }
            catch (Exception)
            {
                log.WarnFormat("Unable to delete directory '{0}'.", tempFolder);
            }
        }

        public void Save(String path)
        {
            SSHUtilities.Save(this, path);
        }
        /// <summary>
        /// Encrypted counterpart of Save; InitLicense reads the result through the decrypting
        /// loader.
        /// </summary>
        public void SaveEncrypted(String path)
        {
            SSHUtilities.EncryptedSave(this, path);
        }

        /// <summary>
        /// Reads a plain (unencrypted) license from path. If the current format fails, the same
        /// file is read in the legacy format.
        /// </summary>
        public static ClientProperties Load(String path)
        {
            ClientProperties clientProperties = null;
            try
            {
                clientProperties = (ClientProperties)SSHUtilities.Load(clientProperties, path);
            }
            catch (Exception e)
            {
                log.Error("InitLicense error. Probably old or unsupported XML file.", e);
                log.Info("Trying to load legacy license type.");
                LegacyClientProperties legacyClientProp = new LegacyClientProperties();
                legacyClientProp = (LegacyClientProperties)SSHUtilities.Load(legacyClientProp, path);
                if (legacyClientProp != null)
                {
                    clientProperties = new ClientProperties(legacyClientProp);
                }
                else
                {
                    log.Error("LegacyClientProperties object is null");
                    // Returns a default trial object when the legacy read yields null; an
                    // exception from the legacy read itself reaches the caller.
                    clientProperties = new ClientProperties() { TrialVersion = true };
                }
            }
            return clientProperties;
        }

        /// <summary>
        /// Returns the cache filled by InitLicense without touching the file; it is null before
        /// InitLicense has run.
        /// </summary>
        public static ClientProperties LoadDecrypted()
        {
            return clientProperties;
        }

        /// <summary>
        /// Checks only that the license file exists, so an expired or non-matching license still
        /// counts as not trial here.
        /// </summary>
        public static bool IsTrial()
        {
            return !File.Exists(GetLicenseFilePath());
        }

        public static String GetLicenseFilePath()
        {
            return ClientProperties.licenseFilePath;
        }

        /// <summary>
        /// Returns true only when four conditions hold: the license file exists, the cached license
        /// names an identifier of this machine, its version is compatible, and it is either
        /// Permanent without an expiry date or expires after the current date. It reads the cache,
        /// so InitLicense must already have loaded the current file.
        /// </summary>
        public static Boolean CheckLicenseValidity()
        {
            Boolean retVal = false;
            DateTime currentDate = SSHUtilities.GetDate();

            ClientProperties clientSet = new ClientProperties();
            if (File.Exists(GetLicenseFilePath()))
            {
                clientSet = LoadDecrypted();
            }
            else
            {
                return retVal;
            }

            if (clientSet.MacAddresses.Any(m => IsComputerIDCorrect(m)))
            {
                // A missing expiry date is rejected for every type except Permanent.
                if (!clientSet.ExpirationData.HasValue && clientSet.LicenseType != LicenseTypes.Permanent)
                {
                    return false;
                }
                Boolean isDictVerLessThanPCClientsOne = isVersionCompatible(clientSet.Version);
                if (isDictVerLessThanPCClientsOne)
                {
                    if (clientSet.LicenseType == LicenseTypes.Permanent)
                    {
                        if (!clientSet.ExpirationData.HasValue)
                        {
                            retVal = true;
                            return retVal;
                        }
                    }
                    // A Permanent license that does carry an expiry date falls through to this
                    // comparison like any other type. An expiry equal to the current date already
                    // counts as invalid.
                    if (clientSet.ExpirationData.Value.CompareTo(currentDate) > 0)
                    {
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Compares only the major numbers, the text before the first '.', and passes when the
        /// dictionary's major is not greater than the file's. With dictionary 3.1, file version 3.0
        /// gives 3 &lt; 4 and passes, while 2.5 gives 3 &lt; 3 and fails. A version without '.'
        /// makes Substring throw.
        /// </summary>
        private static Boolean isVersionCompatible(String clientFileVersion)
        {
            Boolean retVal = false;
            String dictVer = MAWDictionary.Dictionary.LicenseVerNumber;
            String cliFileMajor = clientFileVersion.Substring(0, clientFileVersion.IndexOf('.'));
            String dictMajor = dictVer.Substring(0, dictVer.IndexOf('.'));
            int cliFileMajorInc = int.Parse(cliFileMajor) + 1;//add 1 to major in client license file version
            if (int.Parse(dictMajor) < cliFileMajorInc)
            {//compare license dictionary version with version in client license file version
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Trial mode always reports four monitors; otherwise the count comes from the cached
        /// license.
        /// </summary>
        public static int GetNumberOfMonitors(bool trial=false)
        {
            if (trial) return 4;
            return ClientProperties.LoadDecrypted().MonitorsNum;
        }

        /// <summary>
        /// Matches each adapter's physical address, as PhysicalAddress.ToString formats it (hex
        /// digits without separators), or the adapter's Id, so a license may store either form.
        /// </summary>
        public static bool IsComputerIDCorrect(String clientComputerID)
        {
            Boolean retVal = false;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.GetPhysicalAddress().ToString() == clientComputerID || nic.Id == clientComputerID)
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the physical addresses of Ethernet and Wi-Fi adapters only, in enumeration order
        /// and in the same format IsComputerIDCorrect compares against.
        /// </summary>
        public static List<String> getMACAddresses()
        {
            List<String> macAddresses = new List<String>();
            List<NetworkInterface> nics = new List<NetworkInterface>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && nic.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    nics.Add(nic);
                }
            }
            foreach (NetworkInterface nic in nics)
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                    || nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    macAddresses.Add(nic.GetPhysicalAddress().ToString());
                }
            }
            return macAddresses;
        }

        /// <summary>
        /// CreateSubKey opens the key under the current user or creates it. When no StartDate value
        /// exists, the fixed marker string is stored and returned, and CheckDate treats that marker
        /// as a trial not yet started. Errors are shown in a message box and the method returns
        /// null.
        /// </summary>
        public static string RegistryGetStartDate()
        {
            try
            {
                RegistryKey keyMaw = Registry.CurrentUser.CreateSubKey("SOFTWARE\\\\Brightfield Systems\\MonitorsAnyWhere");
                if (keyMaw != null)
                {
                    if (keyMaw.GetValueNames().ToList().Contains("StartDate"))
                    {
                        string startDate = keyMaw.GetValue("StartDate").ToString();
                        keyMaw.Close();
                        return startDate;
                    }
                    else
                    {
                        string startDate = "NNdZ0ZBoFRw=";
                        ClientProperties.RegistrySetStartDate(startDate);
                        return startDate;
                    }
                }
                else return null;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Rewrites the Version, InstallDir and DataDir elements under the root of
        /// SoftwareProperties.xml in datadir. A missing file or element raises an exception, which
        /// is shown in a message box, and the file is left unsaved.
        /// </summary>
        private static void SetSoftwarePropertiesFile(string version, string installdir, string datadir)
        {
            try
            {
                XDocument doc = XDocument.Load(datadir + "\\SoftwareProperties.xml");

                doc.Root.Element("Version").Value = version;
                doc.Root.Element("InstallDir").Value = installdir;
                doc.Root.Element("DataDir").Value = datadir;

                doc.Save(datadir + "\\SoftwareProperties.xml");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Besides storing the value, every call refreshes SoftwareProperties.xml with the running
        /// assembly's folder, the dictionary version and the common data folder.
        /// </summary>
        private static void RegistrySetStartDate(string startDate)
        {
            try
            {
                RegistryKey keyMaw = Registry.CurrentUser.CreateSubKey("SOFTWARE\\\\Brightfield Systems\\MonitorsAnyWhere");
                if (keyMaw != null)
                {
                    keyMaw.SetValue("StartDate", startDate);
                    keyMaw.Close();

                    String installdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                    String version = MAWDictionary.Dictionary.verNumber;
                    string datadir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Brightfield Systems";
                    SetSoftwarePropertiesFile(version, installdir, datadir);


                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Returns whether the trial period is still running. A start value equal to the marker
        /// string means the trial has just begun, so the current date is recorded and true is
        /// returned. Otherwise the stored start date and the days setting are decrypted with the
        /// SecurityKey setting. A days setting equal to the stop string returns true without any
        /// date check. With a 30-day setting, a check 29 days after the start returns true and one
        /// at exactly 30 days returns false, since only an earlier current date passes.
        /// </summary>
        public static Boolean CheckDate()
        {
            string startString = "NNdZ0ZBoFRw=";
            string stopString = "NQEgpWJBW/k011nRkGgVHA==";

            string startDate = ClientProperties.RegistryGetStartDate();
            if (startDate == startString)
            {
                SetCurrentDate();
                return true;
            }

            string securityKey = Properties.Settings.Default["SecurityKey"].ToString();
            startDate = EncDec.Decrypt(startDate, true, securityKey);

            DateTime currentDate = SSHUtilities.GetDate();

            string days = Properties.Settings.Default["days"].ToString();
            if (days == stopString)
                return true;
            int daysi = int.Parse(EncDec.Decrypt(days, true, securityKey));
            DateTime acceptedDate = DateTime.Parse(startDate).AddDays(daysi);

            if (currentDate.CompareTo(acceptedDate) < 0)
                return true;

            return false;
        }

        /// <summary>
        /// Stores the current date, encrypted with the SecurityKey setting, as the new trial start;
        /// through RegistrySetStartDate this also rewrites SoftwareProperties.xml.
        /// </summary>
        private static void SetCurrentDate()
        {
            string securityKey = Properties.Settings.Default["SecurityKey"].ToString();
            ClientProperties.RegistrySetStartDate(EncDec.Encrypt(SSHUtilities.GetDate().ToString(), true, securityKey));
        }

        /// <summary>
        /// Uses a fixed one-month window from the stored start date, independent of the days
        /// setting that CheckDate applies. TimeSpan.Days truncates, so 10 days and 20 hours left is
        /// shown as 10.
        /// </summary>
        private static String getTrialLicenseMsg()
        {
            String startDateEnc = RegistryGetStartDate();
            String securityKey = Properties.Settings.Default["SecurityKey"].ToString();

            DateTime dtLicenseStartDateTime = Convert.ToDateTime(EncDec.Decrypt(startDateEnc, true, securityKey));
            DateTime currentDateTime = SSHUtilities.GetDate();

            dtLicenseStartDateTime = dtLicenseStartDateTime.AddMonths(1);

            String msg = "";
            if (dtLicenseStartDateTime.CompareTo(currentDateTime) < 0)
            {
                msg = MAWDictionary.Dictionary.Instance.YourLicenseHasExpiredMsg;
            }
            else
            {
                TimeSpan TS = dtLicenseStartDateTime.Subtract(currentDateTime);
                String evaluationMsg = MAWDictionary.Dictionary.Instance.LicensedToMsg + MAWDictionary.Dictionary.Instance.EvaluationMsg + Environment.NewLine;
                String monitorsNoMsg = MAWDictionary.Dictionary.Instance.NoOfExtendedMonitorsMsg + ClientProperties.GetNumberOfMonitors(true) + Environment.NewLine;
                String remainingDaysMsg = MAWDictionary.Dictionary.Instance.YouCurrentlyHaveMsg + TS.Days + MAWDictionary.Dictionary.Instance.DaysLeftBeforeLicenseExpiresMsg;
                msg = evaluationMsg + monitorsNoMsg + remainingDaysMsg;
            }
            return msg;
        }

        /// <summary>
        /// Reads the cached license and builds either a details text or one of two failure
        /// messages; CheckLicenseValidity decides which.
        /// </summary>
        private static String getLicenseMsg()
        {
            ClientProperties clientSet = new ClientProperties();
            clientSet = ClientProperties.LoadDecrypted();
            String licInfoMsg = String.Empty;
            if (CheckLicenseValidity())
            {
                string licInfoTetx = "Licensed to: {0} {1}, {2}.\r\nNo. of extended monitors: {3}.\r\nExpiration date: {4}.";
                // Shows "Permanent" only for a Permanent license without an expiry date; a
                // Permanent license that has one shows that date.
                bool permanentLic = (clientSet.LicenseType == LicenseTypes.Permanent && !clientSet.ExpirationData.HasValue) ? true : false;
                licInfoMsg = string.Format(licInfoTetx, clientSet.FirstName, clientSet.LastName, clientSet.BusinessName, clientSet.MonitorsNum, permanentLic ? "Permanent" : (clientSet.ExpirationData.HasValue ? clientSet.ExpirationData.Value.ToShortDateString() : "-"));
            }
            else
            {
                //provera da li je istekla licenca
                if (clientSet.ExpirationData.HasValue && clientSet.ExpirationData <= SSHUtilities.GetDate())
                {
                    // An expiry that is set and not after now is reported as expired. Any other
                    // failure, such as a non-matching machine or an incompatible version, gets the
                    // generic not-valid message.
                    licInfoMsg = MAWDictionary.Dictionary.Instance.YourLicenseHasExpiredMsg;
                }
                else
                {
                    licInfoMsg = MAWDictionary.Dictionary.Instance.TheLicenseIsNotValidMsg;
                }
            }
            return licInfoMsg;
        }

        /// <summary>
        /// Chooses the trial text when there is no license file or the cache is still null, and the
        /// licensed text otherwise.
        /// </summary>
        public static String GetLicenseMessage()
        {
            string noLicenseMessage = String.Empty;
            if (!File.Exists(ClientProperties.GetLicenseFilePath()))
            {
                noLicenseMessage = getTrialLicenseMsg();
            }
            else
            {
                if (ClientProperties.LoadDecrypted() == null)
                {
                    noLicenseMessage = getTrialLicenseMsg();
                }
                else
                {
                    noLicenseMessage = getLicenseMsg();
                }
            }
            return noLicenseMessage;
        }
    }
}
