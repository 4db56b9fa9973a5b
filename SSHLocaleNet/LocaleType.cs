namespace SSHLocaleNet
{
    /// <summary>
    /// One installed locale, such as ("en-US", "English").
    /// </summary>
    public class LocaleType
    {
        public LocaleType(string locale, string language)
        {
            Locale = locale;
            Language = language;
        }

        public string Locale { get; private set; }
        public string Language { get; private set; }
    }
}
