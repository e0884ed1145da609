// Stand-in for the land-register (BRABEDEX) services that 016 and 015 call through 019: start of the host.
using System;
using System.Configuration;
using System.Threading;

namespace UslugiEwidencji
{
    public static class Program
    {
        /// <summary>
        /// Reads the port, the users and their modules from App.config, serves http://127.0.0.1:&lt;Port&gt;/ until stopped.
        /// </summary>
        public static void Main()
        {
            var adresBazowy = new Uri("http://127.0.0.1:" + ConfigurationManager.AppSettings["Port"] + "/");
            using (var serwer = new SerwerUslug(SerwerUslug.CzytajUzytkownikow(ConfigurationManager.AppSettings["Uzytkownicy"])))
            {
                foreach (var wpis in SerwerUslug.CzytajUzytkownikow(ConfigurationManager.AppSettings["Moduly"]))
                    serwer.Rejestr.Moduly[wpis.Key] = Array.ConvertAll(wpis.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), long.Parse);
                serwer.Uruchom(adresBazowy);
                Console.WriteLine("Usługi ewidencji (stand-in) pod " + adresBazowy);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
