/*
 * WCF contract returning a list of SLOWNIK entries for the dictionary kind chosen by
 * ERodzajSlownika, within a user session.
 */
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface ISlowniki
    {
        [OperationContract]
        List<SLOWNIK> PodajSlownik(UserSession pUserSession, ERodzajSlownika rodzajSlownika);
    }
}
