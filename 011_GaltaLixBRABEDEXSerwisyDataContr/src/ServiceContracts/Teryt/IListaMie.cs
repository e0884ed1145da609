/*
 * Single operation returning a List of MIE for the parentTeryt string passed with the caller's
 * session.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Teryt
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt;
  using DataContracts.UserRights;

  /// <summary>
  /// Kontrakt usługi LISTA_MIE właściwej dla ośrodka
  /// </summary>
  [ServiceContract]
  public interface IListaMie
  {
    [OperationContract]
    List<MIE> PobierzMie(UserSession pUserSession, string parentTeryt);
  }
}
