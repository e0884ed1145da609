/*
 * Declares a WCF service contract through which a client registers control results, sending one
 * request object and getting back a response object. It also carries the same string-in,
 * string-out liveness probe, and both operations declare Wyjatek as their typed fault.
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

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli {
  #region  wszystko co ma się znaleźć w pliku WSDL w poszczególnych portach (protokołach)

  [ServiceContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.wynikikontroli")]
  [XmlComments]
  public interface IWynikiKontroli {
    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    string CzyDziala(string daneTestowe);

    [OperationContract]
    [FaultContract(typeof (Wyjatek))]
    ZarejestrujWynikiKontroliObiektOdpowiedzi ZarejestrujWynikiKontroli(ZarejestrujWynikiKontroliObiektZapytania pPaczkaWynikowKontroli);
  }
  #endregion
}
