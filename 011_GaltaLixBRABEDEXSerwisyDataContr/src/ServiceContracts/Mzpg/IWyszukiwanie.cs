/*
 * WCF lookup contract whose operations each take the caller's UserSession and return a list: work
 * modes, either all of them or for one work id, and four kinds of number reservations, each
 * filtered by its own QueryParams type.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.DaneDataGridow.Osrodek;
  using DataContracts.ObiektyBazyDanych.Osrodek;
  using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
  using DataContracts.UserRights;

  [ServiceContract]
  public interface IWyszukiwanie
  {
    /// <summary>
    /// Both mode operations return S_TRYBYROBGEOD, so a client can bind either result the same way.
    /// </summary>
    [OperationContract ]
    IList<S_TRYBYROBGEOD> PodajListeTrybowRoboty(UserSession pUserSession);

    [OperationContract]
    IList<S_TRYBYROBGEOD> PodajListeTrybowRobotyDlaRoboty(UserSession pUserSession, long pIdRoboty);

    /// <summary>
    /// Each reservation search takes its own parameter type, so the filters of one kind cannot be
    /// passed to another.
    /// </summary>
    [OperationContract]
    IList<DDGRezerwacjaNrBudynku> PodajListeRezerwacjiBudynkow(UserSession pUserSession, QueryParamsRezerwacjeNrBudynkow pParametry);

    [OperationContract]
    IList<DDGRezerwacjaNrDzialki> PodajListeRezerwacjiDzialek(UserSession pUserSession, QueryParamsRezerwacjeNrDzialek pParametry);

    [OperationContract]
    IList<DDGRezerwacjaNrJR> PodajListeRezerwacjiJR(UserSession pUserSession, QueryParamsRezerwacjeNrJR pParametry);

    [OperationContract]
    IList<DDGRezerwacjaNrPunktu> PodajListeRezerwacjiPunktow(UserSession pUserSession, QueryParamsRezerwacjeNrPunktow pParametry);
  }
}
