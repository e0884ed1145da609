/*
 * Emulates the sender-side notification service by replaying prepared responses. Every method
 * reads its operation entry from the "NadawcaZawiadomien" section of the shared emulator
 * configuration. It builds a default response path from the fixed segments "xml", "default", the
 * section name and a per-operation file name. It then hands both the configured location and that
 * path to the deserializer to produce the returned object. There is no instance state, so calls
 * are independent and may come in any order. Two confirmation operations also stamp the request's
 * notification identifier onto the loaded response, while the rest return the loaded object
 * unchanged.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia;
using Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Emulatory
{
    /// <summary>
    /// A new member that follows the same pattern needs a matching operation key in this
    /// configuration section and its own default response file name.
    /// </summary>
    public class EmulatorNadawcaZawiadomien : INadawcaZawiadomien
    {
        #region Stale
        /// <summary>
        /// Every method here uses this as both the configuration section key and the third path
        /// segment; for example, RejestrujZawiadomienie uses the segments xml, default,
        /// NadawcaZawiadomien and RZ.xml.
        /// </summary>
        private const string NazwaSekcjiKonfiguracji = "NadawcaZawiadomien";
        #endregion

        public RejestrujZawiadomienieObiektOdpowiedzi RejestrujZawiadomienie(RejestrujZawiadomienieObiektZapytania rejestrujZawiadomienieObiektZapytania)
        {
            // There are two indexer lookups: first the emulator by section name, then its
            // operation by a literal key; the element's Lokalizacja is the first location the
            // deserializer receives.
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["RejestrujZawiadomienie"];
            // Each method has its own fixed default file name, and no two operations in this class
            // share one, so each operation's default response can be edited on its own.
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "RZ.xml");
            return Deserializer.WczytajObiekt<RejestrujZawiadomienieObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        public RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZeZdalnejLokalizacji(RejestrujZawiadomienieZeZdalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania)
        {
            // Follows the same flow as RejestrujZawiadomienie; only the operation key, the default
            // file and the response type differ.
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["RejestrujZawiadomienieZeZdalnejLokalizacji"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "RZZZL.xml");
            return Deserializer.WczytajObiekt<RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        public RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZLokalnejLokalizacji(RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["RejestrujZawiadomienieZLokalnejLokalizacji"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "RZZLL.xml");
            return Deserializer.WczytajObiekt<RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        /// <summary>
        /// The addressee list returned is whatever the response file describes, read according to
        /// the response type given as the generic argument.
        /// </summary>
        public PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi PobierzListeAdresatowDlaTypuZawiadomienia(PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzListeAdresatowDlaTypuZawiadomienia"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PLADTZ.xml");
            return Deserializer.WczytajObiekt<PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        /// <summary>
        /// Takes no request; the pending identifiers returned are exactly those stored in the
        /// response file.
        /// </summary>
        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy()
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PLIZONPZDN.xml");
            return Deserializer.WczytajObiekt<PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi()
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PLIZONPZO.xml");
            return Deserializer.WczytajObiekt<PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzRaportNiezgodnosci"];
            // The file name is used exactly as written, including its trailing digit.
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PRN0.xml");
            return Deserializer.WczytajObiekt<PobierzRaportNiezgodnosciObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        public PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektZapytania potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "POZZDN.xml");
            PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi potwierdzZwrotZawiadomieniaDoNadawcyObiektOdpowiedzi = Deserializer.WczytajObiekt<PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
            // Overwrites the file's identifier with the request's, so the confirmation refers to
            // the notification the caller named; for example, confirming identifier 7 returns a
            // response with 7 even if the file stores another value.
            potwierdzZwrotZawiadomieniaDoNadawcyObiektOdpowiedzi.IdentyfikatorZawiadomienia = potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania.IdentyfikatorZawiadomienia;
            return potwierdzZwrotZawiadomieniaDoNadawcyObiektOdpowiedzi;
        }

        public PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi PotwierdzZakonczenieObslugiZawiadomienia(PotwierdzZakonczenieObslugiZawiadomieniaObiektZapytania potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PotwierdzZakonczenieObslugiZawiadomienia"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PZOZ.xml");
            PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi potwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi = Deserializer.WczytajObiekt<PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
            // As in PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy, the response is changed after
            // loading, so the deserializer must return a non-null object or this assignment
            // throws.
            potwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi.IdentyfikatorZawiadomienia = potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania.IdentyfikatorZawiadomienia;
            return potwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi;
        }

        /// <summary>
        /// This parameterless read of the forwarded-notifications list is served directly from its
        /// response file.
        /// </summary>
        public PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata()
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PLIOZPDA.xml");
            return Deserializer.WczytajObiekt<PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        /// <summary>
        /// Returns the loaded response as it is; no list is changed, since the class keeps none.
        /// </summary>
        public UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "UZLOZPDA.xml");
            return Deserializer.WczytajObiekt<UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        /// <summary>
        /// This is the counterpart of PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata
        /// for notifications fetched by the addressee, with its own key and default file.
        /// </summary>
        public PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata()
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PLIOZPPA.xml");
            return Deserializer.WczytajObiekt<PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        /// <summary>
        /// Like the other removal operation, it only loads and returns the prepared response.
        /// </summary>
        public UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "UZLIOZPPA.xml");
            return Deserializer.WczytajObiekt<UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }
    }
}
