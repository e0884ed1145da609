/*
 * Starts the Windows Forms application: sets the Polish UI culture, prepares user settings and
 * log4net, then shows OknoGlowne until it closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using log4net.Config;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;
using JALLANIA.AplikacjaKontrolnaGUI.Widoki;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl-PL");
            // When no per-user config file exists yet, Settings.Upgrade runs before any setting is
            // read.
            if (!System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).HasFile)
                Settings.Default.Upgrade();
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new OknoGlowne());
        }
    }
}
