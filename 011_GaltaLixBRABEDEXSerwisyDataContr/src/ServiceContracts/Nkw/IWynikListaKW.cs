/*
 * WCF contract returning a paged list of WynikListaKW for an order id.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Nkw
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.ObiektyBazyDanych.Nkw;
  using DataContracts.UserRights;

  [ServiceContract ]
  public interface IWynikListaKW
  {
    /// <summary>
    /// id_zlecenia is Nullable&lt;long&gt;, so a client may send it as null. start and limit page
    /// the result.
    /// </summary>
    [OperationContract]
    List<WynikListaKW> WynikListyKW(UserSession pUserSession, 
                                      Nullable<long> id_zlecenia,
                                      int start,
                                      int limit);
  }
}
