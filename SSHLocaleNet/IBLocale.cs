using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SSHLocaleNet
{
    /// <summary>
    /// Reads interface texts from the locale database: the Locales table lists each locale with
    /// its language name, and the Strings table holds one text per id and locale. English (en-US)
    /// is the current locale until SetLocale names another.
    /// </summary>
    public class IBLocale
    {
        private SQLiteConnection connection;
        private string currentLocale = "en-US";

        public void Load(string path)
        {
            connection = new SQLiteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True;");
            connection.Open();
        }

        public void Unload()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        public void SetLocale(string lang)
        {
            currentLocale = lang;
        }

        public void GetLocales(List<string> locales, List<string> languages)
        {
            using (SQLiteCommand command = new SQLiteCommand("SELECT Locale, Language FROM Locales ORDER BY rowid", connection))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    locales.Add(reader.GetString(0));
                    languages.Add(reader.GetString(1));
                }
            }
        }

        /// <summary>
        /// The text of id in the current locale, or an empty string when that locale has none.
        /// </summary>
        public string GetString(int id)
        {
            using (SQLiteCommand command = new SQLiteCommand("SELECT Text FROM Strings WHERE Id = @id AND Locale = @locale", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@locale", currentLocale);
                object text = command.ExecuteScalar();
                return text == null ? string.Empty : (string)text;
            }
        }
    }
}
