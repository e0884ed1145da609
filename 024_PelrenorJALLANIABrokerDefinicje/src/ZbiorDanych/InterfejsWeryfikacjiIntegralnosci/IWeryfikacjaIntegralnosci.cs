/*
 * Declares a WCF service contract for verifying the integrity of a data set, with typed request
 * and response objects for each call. Besides a string-in, string-out liveness probe, it lets a
 * client submit a verification job, read the state of one job or of several, and fetch a
 * discrepancy report. Every operation lists Wyjatek as its fault contract, so a server error can
 * reach the client as a typed fault.
 */
#region
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Dokumentacja.WSDL.Docs;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;
#endregion

#pragma warning disable 1591

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci {
  #region  wszystko co ma się znaleźć w pliku WSDL w poszczególnych portach (protokołach)

  /// <summary>
  /// The contract namespace goes into the WSDL and the message element names, so changing it breaks
  /// clients built against the current one.
  /// </summary>
  [ServiceContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
  [XmlComments]
  public interface IWeryfikacjaIntegralnosci {
    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    string CzyDziala(string daneTestowe);

    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania);

    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    PobierzInformacjeOZleceniuObiektOdpowiedzi PobierzInformacjeOZleceniu(PobierzInformacjeOZleceniuObiektZapytania pobierzInformacjeOZleceniuObiektZapytania);

    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    PobierzInformacjeOZleceniachObiektOdpowiedzi PobierzInformacjeOZleceniach(PobierzInformacjeOZleceniachObiektZapytania pobierzInformacjeOZleceniachObiektZapytania);

    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania);
  }
  #endregion
}
