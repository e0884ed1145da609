/*
 * Static helpers that the client's windows call for four jobs: reading and writing string settings
 * in a per-user registry key, building a notification package at a new temporary path, picking
 * signing certificates from the Windows stores, and uploading a finished package over FTP. Every
 * certificate lookup goes through PobierzKolekcjeCertyfikatow, which merges the CurrentUser and
 * LocalMachine stores and keeps only currently valid certificates that have a private key.
 * DajListeZweryfikowanychCertyfikatow also reads KonfiguracjaPoStronieKlienta.Instancja, so
 * UstawInstancje must have run first. The FTP upload reads the KlientFtp configuration section.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;
using Pelrenor.JALLANIA.Broker.Wspolne.ObiektyPomocnicze;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using Pelrenor.JALLANIA.Broker.Wspolne;
using Microsoft.Win32;
using NaglowekZawiadomienia = Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia.NaglowekZawiadomienia;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class FunkcjePomocnicze
    {
        /// <summary>
        /// Cached key; it stays null until the KluczRejestru getter first runs, and every later
        /// call reuses the same open key.
        /// </summary>
        private static RegistryKey _kluczRejestru;

        private static RegistryKey KluczRejestru
        {
            // CreateSubKey opens the subkey under HKEY_CURRENT_USER and creates it when it is
            // absent, so reads and writes work on a first run with no saved settings.
            get { return _kluczRejestru ?? (_kluczRejestru = Registry.CurrentUser.CreateSubKey(@"Software\Pelrenor\Klient Brokera JALLANIA")); }
        }

        public static string ZwrocWartoscKlucza(string nazwaKlucza)
        {
            // The as cast gives null both for a missing value and for a value stored with a
            // non-string registry type.
            return KluczRejestru.GetValue(nazwaKlucza) as string;
        }

        public static void UstawWartoscKlucza(string nazwaKlucza, string wartosc)
        {
            // Values are always written as strings, which matches what ZwrocWartoscKlucza can read
            // back.
            KluczRejestru.SetValue(nazwaKlucza, wartosc);
        }

        public static string PrzygotujZawiadomienie(string identyfikatorZmiany, int numerKolejny, string plikGml, string[] wypisy, string[] wyrysy, X509Certificate2 certyfikat)
        {
            // Metryka identifies the notification by change identifier and sequence number; the
            // file list is filled in below.
            var naglowekZawiadomienia = new NaglowekZawiadomienia
                {
                    Metryka = new Metryka
                        {
                            IdentyfikatorZmiany = identyfikatorZmiany,
                            NumerKolejny = numerKolejny
                        }
                };
            // The GML document is always the first entry, followed by every extract and then every
            // drawing, each in the order given.
            naglowekZawiadomienia.WykazPlikowZawiadomienia.Add(new PozycjaWykazuPlikow
                                                                  {
                                                                      NazwaPliku = plikGml,
                                                                      RodzajPliku = RodzajPliku.DokumentZawiadomienia
                                                                  });
            // A null or empty array adds nothing, which lets the shorter overload pass null for
            // both arrays.
            if (wypisy != null && wypisy.Length > 0)
            {
                foreach (var wypis in wypisy)
                {
                    naglowekZawiadomienia.WykazPlikowZawiadomienia.Add(new PozycjaWykazuPlikow
                                                                          {
                                                                              NazwaPliku = wypis,
                                                                              RodzajPliku = RodzajPliku.Wypis
                                                                          });
                }
            }
            if (wyrysy != null && wyrysy.Length > 0)
            {
                foreach (var wyrys in wyrysy)
                {
                    naglowekZawiadomienia.WykazPlikowZawiadomienia.Add(new PozycjaWykazuPlikow
                                                                          {
                                                                              NazwaPliku = wyrys,
                                                                              RodzajPliku = RodzajPliku.Wyrys
                                                                          });
                }
            }
            // A fresh GUID under the temporary directory gives each package its own path, so
            // repeated calls never target the same location. The caller receives this path and can
            // pass it on, for example to UmiescZawiadomieniaNaSerwerzeFtp.
            var lokalizacja = Path.Combine(LokalizacjaAplikacji.ZwrocKatalogTymczasowy(), System.Guid.NewGuid().ToString());
            Adapter.GenerujPaczkeZawiadomienia(naglowekZawiadomienia, certyfikat, lokalizacja);
            return lokalizacja;
        }

        /// <summary>
        /// Variant for a notification with no extracts or drawings; it forwards null arrays to the
        /// full overload.
        /// </summary>
        public static string PrzygotujZawiadomienie(string identyfikatorZmiany, int numerKolejny, string plikGml, X509Certificate2 certyfikat)
        {
            return PrzygotujZawiadomienie(identyfikatorZmiany, numerKolejny, plikGml, null, null, certyfikat);
        }

        /// <summary>
        /// Returns the first matching certificate from the merged, filtered collection, or null
        /// when none matches; the serial comparison ignores case, so "0a1b" finds "0A1B".
        /// </summary>
        public static X509Certificate2 PobierzCertyfikatPoNumerzeSeryjnym(string numerSeryjny)
        {
            foreach (var certyfikat in PobierzKolekcjeCertyfikatow())
            {
                // Skips certificates without a serial number so that Equals is never called on
                // null.
                if (certyfikat.SerialNumber == null) continue;
                if (certyfikat.SerialNumber.Equals(numerSeryjny, System.StringComparison.InvariantCultureIgnoreCase))
                    return certyfikat;
            }
            return null;
        }

        /// <summary>
        /// Metoda zwraca te certyfikaty z konfiguracji klienta, ktore sa zainstalowane w systemie,
        /// jako slownik numerow seryjnych i nazw certyfikatow
        /// </summary>
        public static Dictionary<string, string> DajListeZweryfikowanychCertyfikatow()
        {
            // Serial numbers of the certificates that are usable on this machine at this moment.
            var certyfikaty = PobierzSlownikCertyfikatow();

            // Keeps the configured entries whose serial number is also installed and returns the
            // configured name as the value, not the certificate subject. The key match is
            // case-sensitive, unlike in PobierzCertyfikatPoNumerzeSeryjnym.
            return KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow
                .Where(certyfikat => certyfikaty.ContainsKey(certyfikat.Key))
                .ToDictionary(certyfikat => certyfikat.Key, certyfikat => certyfikat.Value);
        }

        public static Dictionary<string, string> PobierzSlownikCertyfikatow()
        {
            var slownik = new Dictionary<string, string>();

            foreach (var certyfikat in PobierzKolekcjeCertyfikatow())
            {
                // Empty serial numbers are skipped. For a repeated serial, the subject of the
                // first certificate wins, and CurrentUser certificates come first in the
                // collection.
                if (!string.IsNullOrEmpty(certyfikat.SerialNumber) && !slownik.ContainsKey(certyfikat.SerialNumber))
                {
                    slownik.Add(certyfikat.SerialNumber, certyfikat.Subject);
                }
            }
            return slownik;
        }

        /// <summary>
        /// Merges both stores: a LocalMachine certificate is added only when no CurrentUser
        /// certificate has the same serial number, compared with exact case. Repeats inside one
        /// store are kept.
        /// </summary>
        public static X509Certificate2Collection PobierzKolekcjeCertyfikatow()
        {
            var kolekcjaCertyfikatow = new X509Certificate2Collection();
            var listaSeryjnychCertyfikatow = new List<string>();

            // Every CurrentUser serial is recorded before the LocalMachine pass, so the check
            // below sees the full list.
            foreach (var certyfikat in PobierzKolekcjeCertyfikatow(StoreLocation.CurrentUser))
            {
                listaSeryjnychCertyfikatow.Add(certyfikat.SerialNumber);
                kolekcjaCertyfikatow.Add(certyfikat);
            }
            foreach (var certyfikat in PobierzKolekcjeCertyfikatow(StoreLocation.LocalMachine))
            {
                if (!listaSeryjnychCertyfikatow.Contains(certyfikat.SerialNumber))
                {
                    kolekcjaCertyfikatow.Add(certyfikat);
                }
            }
            return kolekcjaCertyfikatow;
        }

        /// <summary>
        /// Reads the default personal store at the given location and returns only certificates
        /// that have a private key and whose validity period contains the current local time.
        /// </summary>
        private static X509Certificate2Collection PobierzKolekcjeCertyfikatow(StoreLocation lokalizacjaMagazynu)
        {
            var kolekcjaCertyfikatow = new X509Certificate2Collection();
            var magazynCertyfikatow = new X509Store(lokalizacjaMagazynu);

            // OpenExistingOnly means a missing store is not created.
            magazynCertyfikatow.Open(OpenFlags.OpenExistingOnly);
            foreach (var certyfikat in magazynCertyfikatow.Certificates)
            {
                // Both bounds are strict, so a certificate is excluded at the exact instant of
                // NotBefore or NotAfter.
                if (certyfikat.HasPrivateKey && certyfikat.NotBefore < System.DateTime.Now && System.DateTime.Now < certyfikat.NotAfter)
                {
                    kolekcjaCertyfikatow.Add(certyfikat);
                }
            }
            magazynCertyfikatow.Close();
            return kolekcjaCertyfikatow;
        }

        /// <summary>
        /// Uploads the file at lokalizacjaZawiadomienia under its bare file name to the FTP server
        /// configured for the given kind and returns that name; it throws ApplicationException when
        /// no configuration entry matches.
        /// </summary>
        public static string UmiescZawiadomieniaNaSerwerzeFtp(string lokalizacjaZawiadomienia, RodzajKonfiguracji rodzajKonfiguracji)
        {
            KlientFtpEntry konfiguracja = null;
            foreach (KlientFtpEntry klientFtpEntryKonfiguracja in KonfiguracjaKlientaFtp.Instancja.Configurations)
            {
                // The first entry whose RodzajKonfiguracji equals NazwaKonfiguracji in a
                // case-sensitive comparison is used.
                if (klientFtpEntryKonfiguracja.RodzajKonfiguracji.Equals(rodzajKonfiguracji.NazwaKonfiguracji))
                {
                    konfiguracja = klientFtpEntryKonfiguracja;
                    break;
                }
            }
            if (konfiguracja == null)
            {
                throw new System.ApplicationException(string.Format("Brak konfiguracji klienta FTP dla konfiguracji o nazwie {0}.", rodzajKonfiguracji.NazwaKonfiguracji));
            }
            var upload = new Ftp(string.Format("ftp://{0}", konfiguracja.Adres), konfiguracja.NazwaUzytkownika, konfiguracja.Haslo);
            // Only the last path segment names the remote file, so a package at C:\Temp\abc is
            // stored on the server as abc.
            var nazwaPlikuZawiadomienia = Path.GetFileName(lokalizacjaZawiadomienia);
            upload.Upload(nazwaPlikuZawiadomienia, lokalizacjaZawiadomienia);

            return nazwaPlikuZawiadomienia;
        }

    }
}
