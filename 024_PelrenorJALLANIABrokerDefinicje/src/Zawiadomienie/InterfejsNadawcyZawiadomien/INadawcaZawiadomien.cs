/*
 * Declares the WCF contract for a notification sender, in its own .nadawca namespace. Three
 * Rejestruj operations register a notification, each with its own request type named for where the
 * content comes from. The rest look up recipients for a notification type, list identifiers
 * awaiting confirmation of a return or of finished handling, confirm either event, fetch a
 * Niezgodnosci report, and read or clear two lists of notifications handed to or downloaded by
 * recipients. All thirteen operations declare Wyjatek as their typed fault.
 */
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Dokumentacja.WSDL.Docs;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [ServiceContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]
    [XmlComments]
    public interface INadawcaZawiadomien
    {
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        RejestrujZawiadomienieObiektOdpowiedzi RejestrujZawiadomienie(RejestrujZawiadomienieObiektZapytania rejestrujZawiadomienieObiektZapytania);

        /// <summary>
        /// The parameter name differs from both the type and the operation names; in WCF's default
        /// wrapped messages it names the request element, so renaming it changes the wire format.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZeZdalnejLokalizacji(RejestrujZawiadomienieZeZdalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZLokalnejLokalizacji(RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi PobierzListeAdresatowDlaTypuZawiadomienia(PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania);

        /// <summary>
        /// Four list calls here take no parameter, so their request messages carry an empty wrapper
        /// and all data comes back in the response type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy();

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi();

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania);

        /// <summary>
        /// Here too the parameter name differs from the request type, and it is the parameter name
        /// that appears on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektZapytania potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi PotwierdzZakonczenieObslugiZawiadomienia(PotwierdzZakonczenieObslugiZawiadomieniaObiektZapytania potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata();
        /// <summary>
        /// Clears entries from the list returned by the preceding parameterless call; the next two
        /// operations form the same read and clear pair for notifications downloaded by recipients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata();

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania);
    }
}
