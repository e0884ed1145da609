// Stand-in for the broker's notification services: start of the host.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace BrokerZawiadomien
{
    public static class Program
    {
        /// <summary>
        /// Reads the port, the users, their systems, the systems' namespaces and the folders (relative ones under the
        /// program's folder) from App.config, serves http://127.0.0.1:&lt;Port&gt;/JALLANIA/v1/ until stopped.
        /// </summary>
        public static void Main()
        {
            var ustawienia = ConfigurationManager.AppSettings;
            var adresBazowy = new Uri("http://127.0.0.1:" + ustawienia["Port"] + "/JALLANIA/v1/");
            var katalogFtp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ustawienia["KatalogFtp"]);
            Directory.CreateDirectory(katalogFtp);
            using (var serwer = new SerwerBrokera(Uzytkownicy.CzytajPary(ustawienia["Uzytkownicy"]), Uzytkownicy.CzytajPary(ustawienia["Systemy"]), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ustawienia["Magazyn"]), katalogFtp, Uzytkownicy.CzytajPary(ustawienia["PrzestrzenieNazw"])))
            {
                serwer.Uruchom(adresBazowy);
                Console.WriteLine("Broker zawiadomień (stand-in) pod " + adresBazowy + ", folder FTP " + katalogFtp);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
