/*
 * Single operation returning a List of WOJ. Unlike the other TERYT lists, it takes no parentTeryt
 * argument.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Teryt
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt;
  using DataContracts.UserRights;

  /// <summary>
  /// Kontrakt usługi LISTA_WOJ właściwej dla ośrodka
  /// </summary>
  [ServiceContract]
  public interface IListaWoj
  {
    [OperationContract]
    List<WOJ> PobierzWoj(UserSession pUserSession);
  }
}
