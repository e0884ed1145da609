/*
 * Declares the WCF contract for a notification recipient. A parameterless call lists the
 * identifiers of notifications waiting for its handling, and two calls, each given a request
 * object, return a notification to its sender or confirm its acceptance. All three declare Wyjatek
 * as their typed fault.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Dokumentacja.WSDL.Docs;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien
{
    [ServiceContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.adresat")]
    [XmlComments]
    public interface IAdresatZawiadomien
    {
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata();

        /// <summary>
        /// These two outcomes share their names with the EStatusZawiadomienia members
        /// ZwroconeDoNadawcy and PrzyjetePrzezAdresata.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi ZwrocZawiadomienieDoNadawcy(ZwrocZawiadomienieDoNadawcyObiektZapytania zwrocZawiadomienieDoNadawcyObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania);
    }
}
