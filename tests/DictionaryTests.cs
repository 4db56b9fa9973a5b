/*
 * Tests that Dictionary texts come from the locale database in the shared application data folder,
 * and that the version text uses the number found in the version file. Both tests write to that
 * folder and remove what they added in finally blocks. The Collection attribute makes xUnit run
 * them one at a time with other classes in the same collection that touch the installed data.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using MAWDictionary;
using Xunit;

namespace Tests
{
    [Collection("Installed data")]
    public class DictionaryTests
    {
        static readonly string dbPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Bravavan Technologies\BravavanLocale.db";

        static void Execute(string sql)
        {
            using (var con = new SQLiteConnection("Data Source=" + dbPath + ";Version=3;"))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@locale", "fr-FR");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void TextsComeFromTheInstalledDatabaseInTheChosenLocale()
        {
            Assert.Equal("Connect", Dictionary.Instance.ConnectTxt);
            Assert.Equal("Rename Display", Dictionary.Instance.RenameDisplayTxt);
            // The assertions that follow assume English is the only installed locale before this
            // insert and that ConnectTxt reads the inserted string row.
            Execute("INSERT INTO Locales VALUES (@locale, 'French'); INSERT INTO Strings VALUES (27, @locale, 'Connecter')");
            try
            {
                // The list must hold exactly these two locales, English first.
                Assert.Equal(new[] { "en-US|English", "fr-FR|French" },
                    Dictionary.Instance.GetLocales().Select(l => l.Locale + "|" + l.Language).ToArray());
                Dictionary.Instance.SetLocale("fr-FR");
                Assert.Equal("Connecter", Dictionary.Instance.ConnectTxt);
            }
            finally
            {
                // Restoring the locale and deleting the rows in finally keeps a failed assertion
                // from leaving French active for later tests; the check after the block confirms
                // English is back.
                Dictionary.Instance.SetLocale("en-US");
                Execute("DELETE FROM Strings WHERE Locale = @locale; DELETE FROM Locales WHERE Locale = @locale");
            }
            Assert.Equal("Connect", Dictionary.Instance.ConnectTxt);
        }

        [Fact]
        public void VersionTextAppendsTheVersionNumberAndVersion2DoesNot()
        {
            // VersionTxt is Version2Txt, a space, then verNumber.
            Assert.Equal(Dictionary.Instance.Version2Txt + " " + Dictionary.verNumber, Dictionary.Instance.VersionTxt);
            Assert.Equal("4.1.0.48", Dictionary.LicenseVerNumber);

            // A version file in the company's data folder gives the number it holds.
            string file = dbPath.Replace("BravavanLocale.db", "SoftwareProperties.xml");
            // verNumber is read after this file is written, so it reflects the file's Version
            // element.
            File.WriteAllText(file, "<SoftwareProperties><Version>9.8.7.6</Version></SoftwareProperties>");
            try
            {
                Assert.Equal("9.8.7.6", Dictionary.verNumber);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
