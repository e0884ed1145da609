/*
 * WCF contract for database operations, mainly reading and updating keyboard shortcut records as
 * SKROT_KLAWISZOWY lists. It also has one generation call that takes an object id, a bounding box
 * and a scale.
 */
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.BazaDanych
{
    [ServiceContract]
    public interface IOperacjeBazodanowe
    {
        /// <summary>
        /// bbox is a raw double array whose element order the contract does not fix.
        /// </summary>
        [OperationContract]
        void GenerujKrzyze(UserSession userSession, string idObiektu, double[] bbox, int skala);

        #region Skroty klawiszowe

        [OperationContract]
        List<ObiektyBazyDanych.Adm.SKROT_KLAWISZOWY> PobierzSkrotyKlawiszowe(UserSession userSession);

        /// <summary>
        /// The only operation here that needs no UserSession.
        /// </summary>
        [OperationContract]
        List<ObiektyBazyDanych.Adm.SKROT_KLAWISZOWY> PobierzSkrotyKlawiszoweBezSesji();

        [OperationContract]
        void AktualizujSkrotKlawiszowy(UserSession userSession, List<ObiektyBazyDanych.Adm.SKROT_KLAWISZOWY> listaSkrotow);

        #endregion
    }
}
