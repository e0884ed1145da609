/*
 * Declares a WCF service contract with one search operation. It takes the caller's UserSession and
 * a QueryParamsDziennikiZgl criteria object and returns the matching DDGDziennikZgloszen rows as a
 * list.
 */
using System.ServiceModel;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface IWyszukiwanieDziennikowZgloszen
    {

        /// <summary>
        /// Wyszukuje listę dziennikow na podstawie zadanych kryteriów
        /// </summary>
        [OperationContract]
        IList<DDGDziennikZgloszen> WyszukajDziennikiZgl(UserSession pUserSession, QueryParamsDziennikiZgl pKryteriaWyszukiwania);

    }
}
