/*
 * Single operation returning a List of POW for the parentTeryt string passed with the caller's
 * session.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Teryt
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt;
  using DataContracts.UserRights;

  /// <summary>
  /// Kontrakt usługi LISTA_POW właściwej dla ośrodka
  /// </summary>
  [ServiceContract]
  public interface IListaPow
  {
    [OperationContract]
    List<POW> PobierzPow(UserSession pUserSession, string parentTeryt);
  }
}
