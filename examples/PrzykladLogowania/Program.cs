// Example: logs a user in to the land-register services through 019's BrabedexAdminLogowanie (endpoint and
// base URL from 019's App.config), registers one business event through 016's KlientInterfejsu, lists the user's
// registered operations and logs out.
// Usage: mono PrzykladLogowania.exe <user> <password>
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Dormero.WcfProxy;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using Pelrenor.JALLANIA.Broker.Adaptery.RejestrOperacjiBiznesowych;

namespace PrzykladLogowania
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Użycie: PrzykladLogowania.exe <użytkownik> <hasło>");
                return 2;
            }
            var logowanie = new BrabedexAdminLogowanie();
            Console.WriteLine("Wersja usług: " + logowanie.PodajWersjeAplikacji());
            UserSession sesja;
            List<long> jednostki;
            try
            {
                logowanie.ZalogujUzytkownika(new UserSession { USERNAME = args[0], USERPASS = args[1], CLI_MACHINE = Environment.MachineName }, out sesja, out jednostki);
            }
            catch (FaultException blad)
            {
                Console.Error.WriteLine("Odmowa: " + blad.Message);
                return 1;
            }
            Console.WriteLine("Zalogowano " + sesja.USERNAME + ", sesja " + sesja.SRV_SESSION);
            new KlientInterfejsu(sesja.SRV_SESSION).ZarejestrujZdarzenie(sesja.USERNAME, EKodZdarzenia.PobranieInformacjiOSystemie, null);
            Console.WriteLine("Zarejestrowano zdarzenie " + EKodZdarzenia.PobranieInformacjiOSystemie);
            Console.WriteLine("Operacje użytkownika: " + string.Join(", ", logowanie.PodajListeOpracji(sesja)));
            logowanie.WylogujUzytkownika(sesja);
            Console.WriteLine("Wylogowano.");
            return 0;
        }
    }
}
