// Stand-in for the JALLANIA services that the control program (010) calls: start of the host.
using System;
using System.Configuration;
using System.Threading;

namespace UslugiJallania
{
    public static class Program
    {
        /// <summary>
        /// Reads the port and the users from App.config, serves http://127.0.0.1:&lt;Port&gt;/JALLANIA/ until stopped.
        /// </summary>
        public static void Main()
        {
            var adresBazowy = new Uri("http://127.0.0.1:" + ConfigurationManager.AppSettings["Port"] + "/");
            using (var serwer = new SerwerUslug(SerwerUslug.CzytajUzytkownikow(ConfigurationManager.AppSettings["Uzytkownicy"])))
            {
                serwer.Uruchom(adresBazowy);
                Console.WriteLine("Usługi JALLANIA (stand-in) pod " + new Uri(adresBazowy, "JALLANIA/"));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
