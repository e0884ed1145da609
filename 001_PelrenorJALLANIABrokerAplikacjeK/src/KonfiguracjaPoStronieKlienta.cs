/*
 * Keeps client-side settings in a JSON file. UstawInstancje must run first: it loads the file or,
 * when the file is absent, creates defaults and writes them at once. After that, Instancja returns
 * the shared object and Zapisz writes it back to the same path. The object holds three
 * notification sequence counters and three code-to-name dictionaries. One of the dictionaries,
 * ListaCertyfikatow, is read by FunkcjePomocnicze to pick certificates.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class KonfiguracjaPoStronieKlienta
    {
        private static KonfiguracjaPoStronieKlienta _instancja;
        private static string _lokalizacjaKonfiguracji;

        public static KonfiguracjaPoStronieKlienta Instancja
        {
            get
            {
                // Returns null until UstawInstancje has been called.
                return _instancja;
            }
        }

        public static void UstawInstancje(string lokalizacjaKonfiguracji)
        {
            // The path is stored so that later Zapisz calls write to the same file.
            _lokalizacjaKonfiguracji = lokalizacjaKonfiguracji;
            if (File.Exists(_lokalizacjaKonfiguracji))
            {
                _instancja = OdczytajZJsona(File.ReadAllText(lokalizacjaKonfiguracji));
            }
            else
            {
                _instancja = InicjujKonfiguracjePoStronieKlienta();
                // Writing the defaults immediately means the next start finds the file and takes
                // the load branch.
                Zapisz();
            }
        }

        public static void Zapisz()
        {
            // Requires a prior UstawInstancje call, which sets both the path and the instance;
            // changed counters or dictionaries reach the disk only through this call.
            File.WriteAllText(_lokalizacjaKonfiguracji, ZapiszJakoJson(Instancja));
        }

        /// <summary>
        /// Numer kolejny wysylanego zawiadomienia EGiB 2 - JALLANIA
        /// </summary>
        public int NumerKolejnyZawiadomieniaEgib2Jallania { get; set; }

        /// <summary>
        /// Numer kolejny wysylanego zawiadomienia EGiB 2 - NKW
        /// </summary>
        public int NumerKolejnyZawiadomieniaEgib2Nkw { get; set; }

        /// <summary>
        /// Numer kolejny wysylanego zawiadomienia EGiB 2 - OP
        /// </summary>
        public int NumerKolejnyZawiadomieniaEgib2Op { get; set; }

        /// <summary>
        /// Słownik kodów wydziałów KW i ich nazw
        /// </summary>
        public Dictionary<string, string> ListaWydzialowKsiagWieczystych { get; set; }

        /// <summary>
        /// Słownik kodów organów i ich nazw
        /// </summary>
        public Dictionary<string, string> ListaOrganowPodatkowych { get; set; }

        /// <summary>
        /// Slownik numerów seryjnych certyfikatów i ich nazw
        /// </summary>
        public Dictionary<string, string> ListaCertyfikatow { get; set; }

        /// <summary>
        /// Metoda wypelnia konfiguren klienta startowymi danymi
        /// </summary>
        public static KonfiguracjaPoStronieKlienta InicjujKonfiguracjePoStronieKlienta()
        {
            // Every counter starts at 1, and every dictionary starts empty rather than null.
            return new KonfiguracjaPoStronieKlienta
                {
                    NumerKolejnyZawiadomieniaEgib2Jallania = 1,
                    NumerKolejnyZawiadomieniaEgib2Nkw = 1,
                    NumerKolejnyZawiadomieniaEgib2Op = 1,
                    ListaCertyfikatow = new Dictionary<string, string>(),
                    ListaWydzialowKsiagWieczystych = new Dictionary<string, string>(),
                    ListaOrganowPodatkowych = new Dictionary<string, string>()
                };
        }

        /// <summary>
        /// Metoda serializuje obiekt konfiguracji klienta do jsona
        /// </summary>
        public static string ZapiszJakoJson(KonfiguracjaPoStronieKlienta konfiguracjaPoStronieKlienta)
        {
            // The serializer is built for the runtime type of the argument.
            var dataContractJsonSerializer = new DataContractJsonSerializer(konfiguracjaPoStronieKlienta.GetType());
            using (MemoryStream mem = new MemoryStream())
            {
                dataContractJsonSerializer.WriteObject(mem, konfiguracjaPoStronieKlienta);
                // The stream holds UTF-8 bytes, so they are decoded as UTF-8, which matches the
                // encoding OdczytajZJsona uses when reading the text back.
                return Encoding.UTF8.GetString(mem.ToArray());
            }
        }

        public static KonfiguracjaPoStronieKlienta OdczytajZJsona(string json)
        {
            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                // The as cast returns null rather than throwing if the deserialized object is not
                // of this type.
                return new DataContractJsonSerializer(typeof(KonfiguracjaPoStronieKlienta)).ReadObject(memoryStream) as KonfiguracjaPoStronieKlienta;
            }
        }

    }
}
