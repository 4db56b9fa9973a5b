using System;
using System.Windows.Forms;
using LicenseManagerLib;
using MAWDictionary;
using SSHLoggerLib;

namespace MonitorsExample
{
    /// <summary>
    /// Example host of the parts: configures logging, picks the locale from the first argument,
    /// checks the licence or the trial period, and opens the screens form.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Logger logger = new Logger("MonitorsExample");
            logger.Info("Starting");
            if (args.Length > 0)
                Dictionary.Instance.SetLocale(args[0]);
            foreach (var locale in Dictionary.Instance.GetLocales())
                Console.WriteLine("Locale {0}: {1}", locale.Locale, locale.Language);

            ClientProperties.InitLicense();
            if (!ClientProperties.CheckLicenseValidity() && !ClientProperties.CheckDate())
            {
                MessageBox.Show(ClientProperties.GetLicenseMessage());
                return;
            }
            Application.Run(new MainForm());
        }
    }
}
