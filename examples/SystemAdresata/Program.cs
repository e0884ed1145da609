// Example: another system's side of the broker (JALLANIA, a land-register department or a tax office) against the
// stand-in broker, through 001's adapter wrappers in the configuration Produkcyjna of 001's App.config. It lists the
// notifications waiting for the user's system, accepts one, returns one with a one-line discrepancy report, or sends
// the EGiB system a notification (a GML file packed and signed by 001 with the first signing certificate of the
// current user's store).
// Usage: mono SystemAdresata.exe user password lista
//        mono SystemAdresata.exe user password przyjmij id
//        mono SystemAdresata.exe user password zwroc id "report text"
//        mono SystemAdresata.exe user password wyslij Jallania2Egib|Nkw2Egib addressee file.gml
using System;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace SystemAdresata
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Użycie: SystemAdresata.exe użytkownik hasło lista | przyjmij id | zwroc id treść | wyslij typ adresat plik.gml");
                return 2;
            }
            var poswiadczenia = new UserCredentials { UserName = args[0], Password = args[1] };
            var konfiguracja = RodzajKonfiguracjiEnum.Produkcyjna.ToString();
            try
            {
                switch (args[2])
                {
                    case "lista":
                        var zawiadomienie = new KlientInterfejsuZawiadomienie(konfiguracja, poswiadczenia);
                        foreach (var id in new KlientInterfejsuAdresatZawiadomien(konfiguracja, poswiadczenia).PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata().ListaIdentyfikatorowZawiadomien)
                        {
                            var informacje = zawiadomienie.PobierzInformacjeOZawiadomieniu(id.IdentyfikatorSystemowyZawiadomienia);
                            Console.WriteLine("{0}\t{1}\t{2}\tod {3}", id.IdentyfikatorSystemowyZawiadomienia, informacje.TypZawiadomienia, informacje.StatusZawiadomienia, informacje.IdentyfikatorSystemuNadawcy.IdentyfikatorSystemowy);
                        }
                        break;
                    case "przyjmij":
                        new KlientInterfejsuAdresatZawiadomien(konfiguracja, poswiadczenia).PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(args[3]);
                        Console.WriteLine("Przyjęto zawiadomienie {0}.", args[3]);
                        break;
                    case "zwroc":
                        var raport = new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności",
                            Sekcje = new[] { new SekcjaRaportu { Nazwa = "Uwagi adresata", ListaKomunikatow = new[] { new Komunikat { Tresc = args[4], TypKomunikatu = ETypKomunikatu.Krytyczny } } } }
                        };
                        new KlientInterfejsuAdresatZawiadomien(konfiguracja, poswiadczenia).ZwrocZawiadomienieDoNadawcy(args[3], raport);
                        Console.WriteLine("Zwrócono zawiadomienie {0} do nadawcy.", args[3]);
                        break;
                    case "wyslij":
                        var typ = (ETypZawiadomienia)Enum.Parse(typeof(ETypZawiadomienia), args[3]);
                        var certyfikat = FunkcjePomocnicze.PobierzKolekcjeCertyfikatow().Cast<System.Security.Cryptography.X509Certificates.X509Certificate2>().First();
                        var paczka = FunkcjePomocnicze.PrzygotujZawiadomienie("ZM-" + DateTime.Now.ToString("yyyyMMddHHmmss"), 1, Path.GetFullPath(args[5]), certyfikat);
                        try
                        {
                            var id = new KlientInterfejsuNadawcaZawiadomien(konfiguracja, poswiadczenia).RejestrujZawiadomienie("Zawiadomienie " + typ, typ, args[4], paczka);
                            Console.WriteLine("Zarejestrowano zawiadomienie {0}.", id);
                        }
                        finally
                        {
                            File.Delete(paczka);
                        }
                        break;
                    default:
                        Console.Error.WriteLine("Nieznane polecenie: " + args[2]);
                        return 2;
                }
                return 0;
            }
            catch (Exception wyjatek)
            {
                Console.Error.WriteLine(wyjatek.Message);
                return 1;
            }
        }
    }
}
