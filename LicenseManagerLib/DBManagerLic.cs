/*
 * Writes issued licenses into a SQLite database in the common application data folder through one
 * shared connection. The static constructor opens that connection on first use of the class. Close
 * drops it, after which Open must be called again before inserting.
 */
using System.Reflection;
using System.Windows.Forms;
using log4net;
using System.Data.SQLite;
using System;
using System.Text;

namespace LicenseManagerLib
{
    public class DBManagerLic
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private const String dbName = @"\Brightfield Systems\License.db";
        private static String dbNameFullPath = string.Empty;
        /// <summary>
        /// Single connection shared by every call; it is null between Close and the next Open.
        /// </summary>
        private static SQLiteConnection sqlCon = null;
        static DBManagerLic()
        {
            Open();
        }

        public static void Open()
        {
            // The path is rebuilt on each Open from the common application data folder plus the
            // fixed relative name.
            dbNameFullPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + dbName;
            sqlCon = new SQLiteConnection("Data Source = " + dbNameFullPath + ";  Version = 3; New = True; Compress = True;");
            sqlCon.Open();
        }

        public static void Close()
        {
            sqlCon.Close();
            sqlCon = null;
        }

        /// <summary>
        /// Inserts one row per call, using parameters rather than concatenated text. Null string
        /// fields are stored as empty text, the identifiers as one comma-joined string, and
        /// LicenseType as its integer value. A null expiry becomes an empty string, and the issue
        /// time is the local current time in the default string format. Errors are shown in a
        /// message box and not rethrown, so the caller cannot tell whether the row was written.
        /// </summary>
        public static void InsertNewLicenseToDb(ClientProperties client )
        {
            StringBuilder sqlStatement = new StringBuilder();
            // Runs before the try, so a null MacAddresses list throws to the caller instead of
            // reaching the message box.
            String macAddresses = String.Join(",", client.MacAddresses);
            sqlStatement.Append("Insert into Licenses (FirstName, LastName, BusinessName, Email, TelNumber, ExtendedMonitors, LicenseType, Version, ComputerID, ExpirationData, IssuedDate, Description) values (@FirstName, @LastName, @BusinessName, @Email, @TelNumber, @ExtendedMonitors, @LicenseType, @Version, @ComputerID, @ExpirationData, @IssuedDate, @Description)");
            try
            {
                using (SQLiteCommand mCommand = sqlCon.CreateCommand())
                {
                    mCommand.CommandText = sqlStatement.ToString();
                    mCommand.Parameters.AddWithValue("@FirstName", client.FirstName ?? String.Empty);
                    mCommand.Parameters.AddWithValue("@LastName", client.LastName ?? String.Empty);
                    mCommand.Parameters.AddWithValue("@BusinessName", client.BusinessName ?? String.Empty);
                    mCommand.Parameters.AddWithValue("@Email", client.Email ?? String.Empty);
                    mCommand.Parameters.AddWithValue("@TelNumber", client.TelNumber ?? String.Empty);
                    mCommand.Parameters.AddWithValue("@ExtendedMonitors", client.MonitorsNum);
                    mCommand.Parameters.AddWithValue("@LicenseType", (int)client.LicenseType);
                    mCommand.Parameters.AddWithValue("@Version", client.Version ?? String.Empty);
                    mCommand.Parameters.AddWithValue("@ComputerID", macAddresses);
                    mCommand.Parameters.AddWithValue("@ExpirationData", String.Format("{0}", client.ExpirationData));
                    mCommand.Parameters.AddWithValue("@IssuedDate", DateTime.Now.ToString());
                    mCommand.Parameters.AddWithValue("@Description", client.Description ?? String.Empty);
                    mCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
    }
}
