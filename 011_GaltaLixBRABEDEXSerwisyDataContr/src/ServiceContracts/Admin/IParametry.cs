/*
 * WCF contract returning parameter values as strings for territorial units (obręb, powiat, gmina).
 * Each value is chosen by an enum naming the parameter plus the unit's id, within a user session.
 */
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin
{
    [ServiceContract]
    public interface IParametry
    {
        #region Metody publiczne

        [OperationContract]
        string PodajWaretoscParametruObrebu(UserSession pUserSession, EParametrObrebu pParametrObrebu, long pIdObrebu);

        [OperationContract]
        string PodajParametrPowiatu(UserSession pUserSession, EParametrPowiatu parametrPowiatu, long idPowiatu);

        /// <summary>
        /// Batch variant of the per-obręb lookup, keyed by obręb id in the returned dictionary.
        /// </summary>
        [OperationContract]
        Dictionary<long, string> PodajWartoscParametruDlaObrebow(UserSession pUserSession, EParametrObrebu parametrObrebu, List<long> idObrebow);

        [OperationContract]
        string PodajWartoscParametruGminy(UserSession pUserSession, EParametrGminy pParametrGminy, long pIdGminy);

        #endregion
    }
}
