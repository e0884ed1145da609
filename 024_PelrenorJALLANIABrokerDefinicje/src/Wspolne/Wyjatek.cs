/*
 * Builds WCF faults for the broker's service operations. Each static factory creates a new
 * FaultException whose typed detail is a Wyjatek carrying a three-digit string code and a Polish
 * message. The factories only return the fault, so callers must throw it themselves, as
 * Uzytkownik.PobierzNazweUzytkownika does. Code 000 wraps unspecified errors, 001 through 025 each
 * name one fixed business or permission error, and 999 passes arbitrary system error text. In
 * every factory the fault's reason text and the detail message come from the same wording, except
 * when an exception chain is wrapped.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Pelrenor.JALLANIA.Broker.Definicje.Wspolne
{
    /// <summary>
    /// Serialized under its own data contract namespace, so clients see the detail in this shape;
    /// renaming the namespace or the members changes the wire contract.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.wspolne")]
    public class Wyjatek
    {
        /// <summary>
        /// Required on the wire, so deserializing a detail without Kod fails. Values are strings
        /// such as 007, which keeps their leading zeros.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Kod { get; set; }
        /// <summary>
        /// Optional when deserializing, so a detail that arrives without a message is still
        /// accepted.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Wiadomosc { get; set; }

        /// <summary>
        /// Formats the caller's text into the unspecified-error prefix for both the detail and the
        /// reason; a null argument formats as empty text.
        /// </summary>
        public static FaultException<Wyjatek> NieokreslonyWyjatek(string wiadomosc)
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "000", Wiadomosc = string.Format("Nieokreślony wyjątek: {0}", wiadomosc) },
                    string.Format("Nieokreślony wyjątek: {0}", wiadomosc) 
                );
        }
        /// <summary>
        /// Walks the InnerException chain down to the innermost exception and appends each message
        /// on a new line to the reason text. For example, A wrapping B wrapping C gives a reason
        /// made of the prefix followed by A, B and C on three lines. The detail message holds only
        /// C, because wyjatek has been reassigned to the innermost exception by the time the detail
        /// is built. The argument must not be null, since its Message is read first.
        /// </summary>
        public static FaultException<Wyjatek> NieokreslonyWyjatek(Exception wyjatek)
        {
            string trescWyjatku = wyjatek.Message;

            // wyciągnięcie wiadomości z wyjątków zagnieżdżonych
            while (wyjatek.InnerException != null)
            {
                wyjatek = wyjatek.InnerException;
                trescWyjatku += Environment.NewLine + wyjatek.Message;
            }

            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "000", Wiadomosc = string.Format("Nieokreślony wyjątek: {0}", wyjatek.Message) },
                    string.Format("Nieokreślony wyjątek: {0}", trescWyjatku)
                );
        }

        /// <summary>
        /// Code 001, thrown by Uzytkownik.PobierzNazweUzytkownika when no user name can be read
        /// from either the HTTP or the SOAP headers.
        /// </summary>
        public static FaultException<Wyjatek> BrakNazwyUwierzytelnionegoUzytkownika()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "001", Wiadomosc = "Brak nazwy uwierzytelnionego użytkownika" },
                    "Brak nazwy uwierzytelnionego użytkownika"
                );
        }
        /// <summary>
        /// Code 002 means the caller has no rights to the JALLANIA services as a whole, as opposed
        /// to 003, which concerns a single notification.
        /// </summary>
        public static FaultException<Wyjatek> BrakPrawDostepuDoUslugSystemuJallania()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "002", Wiadomosc = "Brak uprawnień dostępu do usług systemu JALLANIA" }, 
                    "Brak uprawnień dostępu do usług systemu JALLANIA"
                );
        }
        public static FaultException<Wyjatek> BrakPrawDostepuDoZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "003", Wiadomosc = "Brak uprawnień dostępu do zawiadomienia" },
                    "Brak uprawnień dostępu do zawiadomienia"
                );
        }
        /// <summary>
        /// Codes 004 and 005 report an identifier that matches no notification and no system,
        /// respectively.
        /// </summary>
        public static FaultException<Wyjatek> BrakZawiadomieniaOWskazanymIdentyfikatorze()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "004", Wiadomosc = "Brak zawiadomienia o wskazanym identyfikatorze" },
                    "Brak zawiadomienia o wskazanym identyfikatorze"
                );
        }
        public static FaultException<Wyjatek> BrakSystemuOWskazanymIdentyfikatorze()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "005", Wiadomosc = "Brak systemu o wskazanym identyfikatorze" },
                    "Brak systemu o wskazanym identyfikatorze"
                );
        }
        /// <summary>
        /// Code 006 means the notification's current status does not allow the requested operation.
        /// </summary>
        public static FaultException<Wyjatek> NiewlasciwyStatusZawiadomieniaDoPrzeprowadzeniaZadanejOperacji()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "006", Wiadomosc = "Niewłaściwy status zawiadomienia do przeprowadzenia żądanej operacji" },
                    "Niewłaściwy status zawiadomienia do przeprowadzenia żądanej operacji"
                );
        }
        /// <summary>
        /// Codes 007 through 011 cover notification type and party checks: a type not allowed for
        /// the sender, an addressee not allowed for the type, and an unknown type, addressee or
        /// sender.
        /// </summary>
        public static FaultException<Wyjatek> NiedozwolonyTypZawiadomieniaDlaNadawcy()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "007", Wiadomosc = "Niedozwolony typ zawiadomienia dla nadawcy" },
                    "Niedozwolony typ zawiadomienia dla nadawcy"
                );
        }
        public static FaultException<Wyjatek> NiedozwolonyAdresatDlaTypuZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "008", Wiadomosc = "Niedozwolony adresat dla typu zawiadomienia" },
                    "Niedozwolony adresat dla typu zawiadomienia"
                );
        }
        public static FaultException<Wyjatek> NieznanyTypZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "009", Wiadomosc = "Nieznany typ zawiadomienia" },
                    "Nieznany typ zawiadomienia"
                );
        }
        public static FaultException<Wyjatek> NieznanyAdresatZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "010", Wiadomosc = "Nieznany adresat zawiadomienia" },
                    "Nieznany adresat zawiadomienia"
                );
        }
        public static FaultException<Wyjatek> NieznanyNadawcaZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "011", Wiadomosc = "Nieznany nadawca zawiadomienia" },
                    "Nieznany nadawca zawiadomienia"
                );
        }
        /// <summary>
        /// Code 012 concerns permission to change a notification's status, which is separate from
        /// the broader 002 and 003 access faults.
        /// </summary>
        public static FaultException<Wyjatek> BrakUprawnienDoZmianyStatusuZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "012", Wiadomosc = "Brak uprawnień do zmiany statusu do zawiadomienia" },
                    "Brak uprawnień do zmiany statusu do zawiadomienia"
                );
        }
        /// <summary>
        /// Codes 013 to 018 each report a missing piece of data: a discrepancy report for a
        /// notification, a package, a title, a report in general, critical errors in a report, or a
        /// report section.
        /// </summary>
        public static FaultException<Wyjatek> BrakRaportuNiezgodnosciDlaZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "013", Wiadomosc = "Brak raportu niezgodności dla zawiadomienia" },
                    "Brak raportu niezgodności dla zawiadomienia"
                );
        }
        public static FaultException<Wyjatek> BrakPaczkiZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "014", Wiadomosc = "Brak paczki zawiadomienia" },
                    "Brak paczki zawiadomienia"
                );
        }
        public static FaultException<Wyjatek> BrakTytuluZawiadomienia()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "015", Wiadomosc = "Brak tytułu zawiadomienia" },
                    "Brak tytułu zawiadomienia"
                );
        }
        public static FaultException<Wyjatek> BrakRaportuNiezgodnosci()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "016", Wiadomosc = "Brak raportu niezgodności" },
                    "Brak raportu niezgodności"
                );
        }
        public static FaultException<Wyjatek> BrakBledowKrytycznychWRaporcieNiezgodnosci()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "017", Wiadomosc = "Brak błędów krytycznych w raporcie niezgodności" },
                    "Brak błędów krytycznych w raporcie niezgodności"
                );
        }
        public static FaultException<Wyjatek> BrakSekcjiRaportuNiezgodnosci()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "018", Wiadomosc = "Brak sekcji raportu niezgodności" },
                    "Brak sekcji raportu niezgodności"
                );
        }
        /// <summary>
        /// Code 019 reports an addressee that is not registered in JALLANIA, a case separate from
        /// the unknown addressee of code 010.
        /// </summary>
        public static FaultException<Wyjatek> AdresatZawiadomieniaNieJestZarejestrowanyWJallania()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "019", Wiadomosc = "Adresat zawiadomienia nie jest zarejestrowany w JALLANIA" },
                    "Adresat zawiadomienia nie jest zarejestrowany w JALLANIA"
                );
        }
        /// <summary>
        /// Code 020 covers permission to modify a notification's metadata.
        /// </summary>
        public static FaultException<Wyjatek> BrakUprawnienDoPrzeprowadzeniaOperacjiModyfikacjiZmianyMetainformacjiOZawiadomieniu()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "020", Wiadomosc = "Brak uprawnień do przeprowadzenia operacji modyfikacji zmiany metainformacji o zawiadomieniu" },
                    "Brak uprawnień do przeprowadzenia operacji modyfikacji zmiany metainformacji o zawiadomieniu"
                );
        }
        /// <summary>
        /// Codes 021 and 022 are date-range validation faults; here the 30-day figure appears only
        /// in the message text and not in any value a check could read.
        /// </summary>
        public static FaultException<Wyjatek> DataPoczatkuNieMozeBycMlodszaOdDatyKonca()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "021", Wiadomosc = "Data początku nie może być młodsza od daty końca" },
                    "Data początku nie może być młodsza od daty końca"
                );
        }
        public static FaultException<Wyjatek> DataPoczatkuNieMozeBycStarszaAnizeli30Dni()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "022", Wiadomosc = "Data początku nie może być starsza aniżeli 30 dni" },
                    "Data początku nie może być starsza aniżeli 30 dni"
                );
        }
        /// <summary>
        /// Codes 023 to 025 concern orders rather than notifications: no right to read an order, no
        /// order with the given identifier, and an order status that does not allow fetching its
        /// discrepancy report.
        /// </summary>
        public static FaultException<Wyjatek> BrakUprawnienDoPobraniaInforamcjiOZleceniu()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "023", Wiadomosc = "Brak uprawenień do pobrania inforamcji o zleceniu" },
                    "Brak uprawenień do pobrania inforamcji o zleceniu"
                );
        }
        public static FaultException<Wyjatek> BrakZleceniaOWskazanymIdentyfikatorze()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "024", Wiadomosc = "Brak zlecenia o wskazanym identyfikatorze" },
                    "Brak zlecenia o wskazanym identyfikatorze"
                );
        }
        public static FaultException<Wyjatek> NiewlasciwyStatusZleceniaDoPobraniaRaportuNiezgodnosci()
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "025", Wiadomosc = "Niewłaściwy status zlecenia do poobrania raportu niezgodności" },
                    "Niewłaściwy status zlecenia do poobrania raportu niezgodności"
                );
        }

        /// <summary>
        /// Code 999 passes the caller's text unchanged as both the detail message and the reason,
        /// with no prefix, unlike the 000 factories.
        /// </summary>
        public static FaultException<Wyjatek> BladSystemowy(string trescBledu)
        {
            return new FaultException<Wyjatek>
                (
                    new Wyjatek { Kod = "999", Wiadomosc = trescBledu },
                    trescBledu
                );
        }
    }
}
