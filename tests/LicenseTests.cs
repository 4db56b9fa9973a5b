/*
 * Exercises ClientProperties licensing against the installed licence file, the trial StartDate
 * value under the current user's registry, SoftwareProperties.xml, the licence database and, for
 * activation, the 64-bit local-machine registry view. The constructor saves the licence bytes,
 * StartDate and the XML text; Dispose writes them back and calls InitLicense, and since xUnit
 * creates a new instance for each test this wraps every test. Licence builds a test licence,
 * Installed writes it encrypted and rechecks it, and Zip with EncryptedLicence build activation
 * archives.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using LicenseManagerLib;
using MAWDictionary;
using Microsoft.Win32;
using Utilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every licence here names an adapter id that no machine has, or fails another rule: none is
    /// accepted. The installed licence, the trial start date and SoftwareProperties.xml are put
    /// back after each test.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        const string TrialKey = "SOFTWARE\\\\Brightfield Systems\\MonitorsAnyWhere";
        const string ForeignId = "0A0B0C0D0E0F";
        /// <summary>
        /// Computed once when the class is first used, before any test changes the licence.
        /// </summary>
        static readonly string licensePath = ClientProperties.GetLicenseFilePath();
        static readonly string softwareProperties = ClientProperties.licenseFileDirectory + "\\SoftwareProperties.xml";
        readonly byte[] savedLicense;
        readonly object savedStartDate;
        readonly string savedSoftwareProperties;

        public LicenseTests()
        {
            // A missing licence is recorded as null so Dispose deletes any licence a test created
            // instead of writing an empty file.
            savedLicense = File.Exists(licensePath) ? File.ReadAllBytes(licensePath) : null;
            using (var key = Registry.CurrentUser.OpenSubKey(TrialKey))
                savedStartDate = key?.GetValue("StartDate");
            // ReadAllText throws when SoftwareProperties.xml is absent, so every test here needs
            // that file present beforehand.
            savedSoftwareProperties = File.ReadAllText(softwareProperties);
        }

        public void Dispose()
        {
            if (savedLicense != null) File.WriteAllBytes(licensePath, savedLicense);
            else File.Delete(licensePath);
            // CreateSubKey opens the key or creates it; DeleteValue with false does not throw when
            // the value is absent.
            using (var key = Registry.CurrentUser.CreateSubKey(TrialKey))
            {
                if (savedStartDate != null) key.SetValue("StartDate", savedStartDate);
                else key.DeleteValue("StartDate", false);
            }
            File.WriteAllText(softwareProperties, savedSoftwareProperties);
            // Reloads the restored licence so later checks start from it.
            ClientProperties.InitLicense();
        }

        /// <summary>
        /// Trial tests write StartDate encrypted with this settings key and decrypt with it the
        /// value the library writes.
        /// </summary>
        static string Key => LicenseManagerLib.Properties.Settings.Default.SecurityKey;

        /// <summary>
        /// Null removes StartDate, as if no trial had started; a date is stored as its ToString
        /// text, encrypted with key hashing on.
        /// </summary>
        static void SetTrialStart(DateTime? start)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(TrialKey))
            {
                if (start.HasValue) key.SetValue("StartDate", EncDec.Encrypt(start.Value.ToString(), true, Key));
                else key.DeleteValue("StartDate", false);
            }
        }

        /// <summary>
        /// Defaults give a yearly licence for six monitors on a single adapter id with no expiry
        /// date; named arguments change version, type and expiry.
        /// </summary>
        static ClientProperties Licence(string id, string version = "4.1.0.48", LicenseTypes type = LicenseTypes.Yearly, DateTime? expiry = null)
        {
            return new ClientProperties
            {
                Version = version, FirstName = "Ada", LastName = "Byron", BusinessName = "Engines", Email = "ada@example.org",
                TelNumber = "123", MonitorsNum = 6, MacAddresses = new List<string> { id }, LicenseType = type,
                ExpirationData = expiry, Description = "test", TrialVersion = false
            };
        }

        /// <summary>
        /// Writes the licence encrypted over the installed one, reloads it and returns the validity
        /// check; it stays installed until Dispose.
        /// </summary>
        static bool Installed(ClientProperties licence)
        {
            licence.SaveEncrypted(licensePath);
            ClientProperties.InitLicense();
            return ClientProperties.CheckLicenseValidity();
        }

        [Fact]
        public void WithoutLicenceTheTrialStartsAndItsMessageCountsDown()
        {
            // With no licence and no StartDate, the assertions below expect CheckDate to start the
            // trial: it stores the current time encrypted and writes SoftwareProperties.xml with
            // the version and both folders.
            File.Delete(licensePath);
            SetTrialStart(null);
            ClientProperties.InitLicense();
            Assert.False(ClientProperties.CheckLicenseValidity());
            Assert.True(ClientProperties.IsTrial());

            Assert.True(ClientProperties.CheckDate());
            string stored;
            using (var key = Registry.CurrentUser.OpenSubKey(TrialKey))
                stored = (string)key.GetValue("StartDate");
            DateTime start = DateTime.Parse(EncDec.Decrypt(stored, true, Key));
            // The stored start must be within a minute of now, which shows it was written during
            // this test.
            Assert.True((DateTime.Now - start).TotalMinutes < 1);
            var props = XDocument.Load(softwareProperties).Root;
            Assert.Equal(Dictionary.verNumber, props.Element("Version").Value);
            Assert.Equal(ClientProperties.licenseFileDirectory, props.Element("DataDir").Value);
            Assert.False(string.IsNullOrEmpty(props.Element("InstallDir").Value));

            // Days left count to one calendar month after the start, not thirty days: a start
            // moments ago in a 31-day month gives 31 days minus seconds, so Days is 30.
            int daysLeft = start.AddMonths(1).Subtract(SSHUtilities.GetDate()).Days;
            string message = ClientProperties.GetLicenseMessage();
            Assert.StartsWith(Dictionary.Instance.LicensedToMsg + Dictionary.Instance.EvaluationMsg, message);
            // A trial message reports four extended monitors.
            Assert.Contains(Dictionary.Instance.NoOfExtendedMonitorsMsg + 4, message);
            Assert.Contains(Dictionary.Instance.YouCurrentlyHaveMsg + daysLeft + Dictionary.Instance.DaysLeftBeforeLicenseExpiresMsg, message);
        }

        [Fact]
        public void TrialEndsAfterThirtyDaysAndItsMessageAfterAMonth()
        {
            // CheckDate accepts a trial begun 29 days ago and refuses one begun 31 days ago.
            SetTrialStart(DateTime.Now.AddDays(-29));
            Assert.True(ClientProperties.CheckDate());
            SetTrialStart(DateTime.Now.AddDays(-31));
            Assert.False(ClientProperties.CheckDate());
            // With no licence file the message follows the trial, which after one month and a day
            // reads as expired.
            File.Delete(licensePath);
            SetTrialStart(DateTime.Now.AddMonths(-1).AddDays(-1));
            Assert.Equal(Dictionary.Instance.YourLicenseHasExpiredMsg, ClientProperties.GetLicenseMessage());
        }

        [Fact]
        public void ExampleStartShowsTheLicenceMessageAndEndsWhenTheTrialIsOver()
        {
            File.Delete(licensePath);
            SetTrialStart(DateTime.Now.AddDays(-40));
            // The assertion expects the captured text to begin with the expired message between
            // bars, so Main shows it before any form opens.
            string shown = TestSupport.Answering(() => MonitorsExample.Program.Main(new string[0]));
            Assert.StartsWith("|" + Dictionary.Instance.YourLicenseHasExpiredMsg + "|", shown);
        }

        [Fact]
        public void ForeignLicenceIsLoadedButNotValidAndAnExpiredOneSaysSo()
        {
            // A licence for an adapter id not on this machine still loads and its fields read
            // back, but the validity check fails.
            Assert.False(Installed(Licence(ForeignId, expiry: DateTime.Today.AddYears(1))));
            var loaded = ClientProperties.LoadDecrypted();
            Assert.Equal("Ada", loaded.FirstName);
            Assert.Equal(new[] { ForeignId }, loaded.MacAddresses);
            // Without an argument the licence's six monitors come back; with true the count is
            // four, the same as the trial message shows.
            Assert.Equal(6, ClientProperties.GetNumberOfMonitors());
            Assert.Equal(4, ClientProperties.GetNumberOfMonitors(true));
            Assert.False(ClientProperties.IsTrial());
            // Not valid and not expired yields the not-valid message; once the expiry is yesterday
            // the expired message is shown even though the adapter id is also wrong.
            Assert.Equal(Dictionary.Instance.TheLicenseIsNotValidMsg, ClientProperties.GetLicenseMessage());

            Installed(Licence(ForeignId, expiry: DateTime.Today.AddDays(-1)));
            Assert.Equal(Dictionary.Instance.YourLicenseHasExpiredMsg, ClientProperties.GetLicenseMessage());
        }

        [Fact]
        public void ValidityRulesRejectEachFailingCondition()
        {
            // Uses the first adapter id this machine reports, so each rule after the id check can
            // be failed on its own.
            string mine = ClientProperties.getMACAddresses().First();
            Assert.True(ClientProperties.IsComputerIDCorrect(mine));
            Assert.False(ClientProperties.IsComputerIDCorrect(ForeignId));
            // This machine's adapter, but a major version below the library's.
            Assert.False(Installed(Licence(mine, "3.9", LicenseTypes.Permanent)));
            // A yearly licence needs a date; this one has passed.
            Assert.False(Installed(Licence(mine, "4.1")));
            // A yearly licence dated yesterday fails on expiry alone.
            Assert.False(Installed(Licence(mine, "4.1", expiry: DateTime.Today.AddDays(-1))));
            // A permanent licence with a date that has passed is expired too.
            Assert.False(Installed(Licence(mine, "4.1", LicenseTypes.Permanent, DateTime.Today.AddDays(-1))));
            // Permanent without date, later version, but another machine's adapter.
            Assert.False(Installed(Licence(ForeignId, "5.0", LicenseTypes.Permanent)));

            // isVersionCompatible is private and static, so it is reached by reflection; 12.3
            // being accepted while 3.9 is refused shows the major numbers are not compared as
            // text.
            var compatible = typeof(ClientProperties).GetMethod("isVersionCompatible", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)compatible.Invoke(null, new object[] { "4.0" }));
            Assert.True((bool)compatible.Invoke(null, new object[] { "12.3" }));
            Assert.False((bool)compatible.Invoke(null, new object[] { "3.9" }));
        }

        [Fact]
        public void PlainFilesRoundTripAndLegacyFilesKeepTheirComputerId()
        {
            // A unique temporary file, deleted in finally.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                Licence(ForeignId, expiry: new DateTime(2030, 1, 2)).Save(path);
                // Save writes plain XML, unlike SaveEncrypted.
                Assert.StartsWith("<?xml", File.ReadAllText(path));
                var loaded = ClientProperties.Load(path);
                Assert.Equal(new[] { "Ada", "Byron", "Engines", "ada@example.org", "123", "4.1.0.48", "test" },
                    new[] { loaded.FirstName, loaded.LastName, loaded.BusinessName, loaded.Email, loaded.TelNumber, loaded.Version, loaded.Description });
                Assert.Equal(new DateTime(2030, 1, 2), loaded.ExpirationData);
                Assert.Equal(new[] { ForeignId }, loaded.MacAddresses);
                Assert.False(loaded.TrialVersion);

                // A legacy record with a single ComputerID is serialised under a ClientProperties
                // root, and loading it turns that id into a one-item MacAddresses list.
                var legacy = new LegacyClientProperties { FirstName = "Old", Version = "3.0", ComputerID = "LEGACY01", LicenseType = LicenseTypes.Permanent };
                SSHUtilities.Save(legacy, path);
                Assert.Contains("<ClientProperties", File.ReadAllText(path));
                loaded = ClientProperties.Load(path);
                Assert.Equal("Old", loaded.FirstName);
                Assert.Equal(new[] { "LEGACY01" }, loaded.MacAddresses);

                // The encrypted legacy file must not show the root name in clear text, yet
                // LoadDecrypted still converts its id.
                SSHUtilities.EncryptedSave(legacy, licensePath);
                Assert.DoesNotContain("ClientProperties", File.ReadAllText(licensePath));
                ClientProperties.InitLicense();
                Assert.Equal(new[] { "LEGACY01" }, ClientProperties.LoadDecrypted().MacAddresses);
                Assert.Equal(LicenseTypes.Permanent, ClientProperties.LoadDecrypted().LicenseType);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Writes each name and text pair as an entry of a new zip in the temp folder and returns
        /// its path; the caller deletes it. Entry names are used as given, including relative parts
        /// such as ../.
        /// </summary>
        static string Zip(params (string name, string text)[] entries)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var e in entries)
                    using (var writer = new StreamWriter(zip.CreateEntry(e.name).Open()))
                        writer.Write(e.text);
            return path;
        }

        /// <summary>
        /// Returns the encrypted licence text as it would lie on disk, through a temporary file
        /// that is removed again.
        /// </summary>
        static string EncryptedLicence(ClientProperties licence)
        {
            string path = Path.GetTempFileName();
            licence.SaveEncrypted(path);
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        /// <summary>
        /// The 64-bit view is opened explicitly so the checks look in the same place whatever the
        /// bitness of the test process.
        /// </summary>
        static RegistryKey LocalMachine => RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

        [Fact]
        public void ActivationStoresDeviceKeysAndReplacesTheLicenceButRefusesEntriesOutsideItsFolder()
        {
            // Records whether the OSBASE key existed so cleanup deletes the whole tree only when
            // this test created it.
            bool hadKey = LocalMachine.OpenSubKey("SOFTWARE\\OSBASE") != null;
            // The key text mixes cases: a pair before any section, quoted and unquoted pairs, a
            // line with two equals signs, a section outside the device-key folders and one in
            // capitals. The assertions expect the first pair and the Bad line dropped, names and
            // values upper-cased, Key3 stored under IDISPLAY, and the capitalised WDISPLAY section
            // accepted.
            string keys = "\"Ignored\"=\"before any section\"\r\n"
                + "[HKEY_LOCAL_MACHINE\\SOFTWARE\\OSBASE\\IDISPLAY\\DeviceKeys]\r\n\"Key1\"=\"Value1\"\r\nKey2=Value2\r\nBad=a=b\r\n"
                + "[HKEY_LOCAL_MACHINE\\SOFTWARE\\OTHER]\r\n\"Key3\"=\"Value3\"\r\n"
                + "[HKEY_LOCAL_MACHINE\\SOFTWARE\\OSBASE\\WDISPLAY\\DEVICEKEYS]\r\nKey4=Value4\r\n";
            string zip = Zip(("keys.txt", keys), ("license.lic", EncryptedLicence(Licence(ForeignId, expiry: DateTime.Today.AddYears(1)))));
            string outsideName = Guid.NewGuid().ToString("N") + ".txt";
            // An entry whose name leaves the extraction folder through ../.
            string badZip = Zip(("../" + outsideName, keys));
            try
            {
                File.Delete(licensePath);
                // licenseActivated starts true and driverActivated false, so the assertions show
                // that Activate sets both.
                bool licenseActivated = true, driverActivated = false;
                ClientProperties.Activate(zip, ref licenseActivated, ref driverActivated);
                Assert.True(driverActivated);
                // The licence names a foreign adapter, so licenseActivated comes back false even
                // though, as checked below, the licence file is replaced.
                Assert.False(licenseActivated);
                using (var idisplay = LocalMachine.OpenSubKey("SOFTWARE\\OSBASE\\IDISPLAY\\DeviceKeys"))
                {
                    Assert.Equal(new[] { "KEY1", "KEY2", "KEY3" }, idisplay.GetValueNames().OrderBy(n => n).ToArray());
                    Assert.Equal("VALUE1", idisplay.GetValue("KEY1"));
                }
                using (var wdisplay = LocalMachine.OpenSubKey("SOFTWARE\\OSBASE\\WDISPLAY\\DeviceKeys"))
                    Assert.Equal("VALUE4", wdisplay.GetValue("KEY4"));
                Assert.Equal("Ada", ClientProperties.LoadDecrypted().FirstName);
                Assert.True(File.Exists(licensePath));

                File.Delete(licensePath);
                // The refusal is shown in a message box captured by Answering; afterwards nothing
                // exists outside the folder, driverActivated is false and no licence has been
                // written.
                string shown = TestSupport.Answering(() => ClientProperties.Activate(badZip, ref licenseActivated, ref driverActivated));
                Assert.StartsWith("License Activation Error|Archive entry '../" + outsideName + "' is outside the extraction folder.|", shown);
                Assert.False(driverActivated);
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), outsideName)));
                Assert.False(File.Exists(licensePath));
            }
            finally
            {
                File.Delete(zip);
                File.Delete(badZip);
                // Without the key beforehand the whole tree goes; otherwise only the four test
                // values are removed, and k? skips a DeviceKeys key that is absent.
                if (!hadKey) LocalMachine.DeleteSubKeyTree("SOFTWARE\\OSBASE", false);
                else foreach (var name in new[] { "IDISPLAY", "WDISPLAY" })
                    using (var k = LocalMachine.OpenSubKey("SOFTWARE\\OSBASE\\" + name + "\\DeviceKeys", true))
                        foreach (var v in new[] { "KEY1", "KEY2", "KEY3", "KEY4" }) k?.DeleteValue(v, false);
            }
        }

        [Fact]
        public void RegisterAddsARowWithTheAddressesJoined()
        {
            // The two addresses are expected joined by a comma in ComputerID; a random first name
            // picks out this row and is used again to delete it.
            var licence = Licence("AA11", expiry: new DateTime(2030, 1, 2));
            licence.MacAddresses.Add("BB22");
            licence.FirstName = Guid.NewGuid().ToString("N");
            DBManagerLic.InsertNewLicenseToDb(licence);
            // FailIfMissing makes the connection fail rather than create an empty database.
            using (var con = new SQLiteConnection("Data Source=" + ClientProperties.licenseFileDirectory + "\\License.db;Version=3;FailIfMissing=True;"))
            {
                con.Open();
                using (var cmd = new SQLiteCommand("SELECT ComputerID, ExtendedMonitors, LicenseType FROM Licenses WHERE FirstName = @name", con))
                {
                    cmd.Parameters.AddWithValue("@name", licence.FirstName);
                    using (var reader = cmd.ExecuteReader())
                    {
                        Assert.True(reader.Read());
                        Assert.Equal("AA11,BB22", reader.GetString(0));
                        Assert.Equal(6, reader.GetInt32(1));
                        // LicenseType is stored as the enum's integer value.
                        Assert.Equal((int)LicenseTypes.Yearly, reader.GetInt32(2));
                    }
                }
                using (var cmd = new SQLiteCommand("DELETE FROM Licenses WHERE FirstName = @name", con))
                {
                    cmd.Parameters.AddWithValue("@name", licence.FirstName);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
