/*
 * Declares the WCF contract of the report service: seven Zlec operations that each order one kind
 * of report, and two Pobierz operations that read a list of orders and a single report. Every
 * operation takes one request object, returns one response object and declares Wyjatek as its
 * typed fault.
 */
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Dokumentacja.WSDL.Docs;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA.InterfejsRaportyJALLANIA
{
    /// <summary>
    /// WCF builds the WSDL target namespace and the default SOAP actions from this string, as
    /// Namespace/IRaportyJallania/OperationName, so changing it breaks every client built against
    /// the old value.
    /// </summary>
    [ServiceContract(Namespace = "pl.gov.talbedex.jallania.raporty")]
    [XmlComments]
    public interface IRaportyJallania
    {
        /// <summary>
        /// Operation names reach the WSDL and the actions spelled exactly as the method names, so
        /// renaming any method here changes the wire contract; only Wyjatek appears in the WSDL as
        /// a typed fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieWypisuZRejestruGrunktowObiektOdpowiedzi ZlecGenerowanieWypisuZRejestruGrunktow(ZlecGenerowanieWypisuZRejestruGrunktowObiektZapytania zlecGenerowanieWypisuZRejestruGrunktowObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieWypisuZRejestruBudynkowObiektOdpowiedzi ZlecGenerowanieWypisuZRejestruBudynkow(ZlecGenerowanieWypisuZRejestruBudynkowObiektZapytania zlecGenerowanieWypisuZRejestruBudynkowObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieWypisuZRejestruLokaliObiektOdpowiedzi ZlecGenerowanieWypisuZRejestruLokali(ZlecGenerowanieWypisuZRejestruLokaliObiektZapytania zlecGenerowanieWypisuZRejestruLokaliObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieZbiorczejInformacjiOGruntachObiektOdpowiedzi ZlecGenerowanieZbiorczejInformacjiOGruntach(ZlecGenerowanieZbiorczejInformacjiOGruntachObiektZapytania zlecGenerowanieZbiorczejInformacjiOGruntachObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektOdpowiedzi ZlecGenerowanieZbiorczejInformacjiOBudynkach(ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektZapytania zlecGenerowanieZbiorczejInformacjiOBudynkachObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieZbiorczejInformacjiOLokalachObiektOdpowiedzi ZlecGenerowanieZbiorczejInformacjiOLokalach(ZlecGenerowanieZbiorczejInformacjiOLokalachObiektZapytania zlecGenerowanieZbiorczejInformacjiOLokalachObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        ZlecGenerowanieRaportuRozbieznosciDanychObiektOdpowiedzi ZlecGenerowanieRaportuRozbieznosciDanych(ZlecGenerowanieRaportuRozbieznosciDanychObiektZapytania zlecGenerowanieRaportuRozbieznosciDanychObiektZapytania);

        /// <summary>
        /// Unlike the seven Zlec operations above, this one and PobierzRaport read results back
        /// rather than order new ones.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzListeWykonanychZlecenGenerowaniaRaportuObiektOdpowiedzi PobierzListeWykonanychZlecenGenerowaniaRaportu(PobierzListeWykonanychZlecenGenerowaniaRaportuObiektZapytania pobierzListeWykonanychZlecenGenerowaniaRaportuObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzRaportObiektOdpowiedzi PobierzRaport(PobierzRaportObiektZapytania pobierzRaportObiektZapytania);
    }
}
