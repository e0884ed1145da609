/*
 * Single operation returning a List of GMI for the parentTeryt string passed with the caller's
 * session.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Teryt
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt;
  using DataContracts.UserRights;

  /// <summary>
  /// Kontrakt usługi LISTA_GMI właściwej dla ośrodka
  /// </summary>
  [ServiceContract]
  public interface IListaGmi
  {
    [OperationContract]
    List<GMI> PobierzGmi(UserSession pUserSession, string parentTeryt);
  }
}
