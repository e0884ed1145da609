/*
 * WCF contract returning the WynikTrescKW list for a nullable order id, with no paging.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Nkw
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.ObiektyBazyDanych.Nkw;
  using DataContracts.UserRights;

  [ServiceContract ]
  public interface IWynikTrescKW
  {
    [OperationContract ]
    List<WynikTrescKW> WynikTresciKW(UserSession pUserSession, 
                                      Nullable<long> id_zlecenia);
  }
}
