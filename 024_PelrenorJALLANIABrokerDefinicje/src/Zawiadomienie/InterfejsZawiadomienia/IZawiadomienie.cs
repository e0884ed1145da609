/*
 * Declares a WCF contract with three Pobierz operations, which read a notification's information,
 * its package, and information about a system. Each takes one request object, returns one response
 * object and declares Wyjatek as its fault.
 */
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.Dokumentacja.WSDL.Docs;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia
{
    /// <summary>
    /// Uses the base notification namespace, shared with EStatusZawiadomienia and
    /// ETypZawiadomienia, without the .nadawca or .adresat suffix.
    /// </summary>
    [ServiceContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    [XmlComments]
    public interface IZawiadomienie
    {
        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania);

        [OperationContract]
        [FaultContract(typeof(Wyjatek))]
        PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania);
    }
}
