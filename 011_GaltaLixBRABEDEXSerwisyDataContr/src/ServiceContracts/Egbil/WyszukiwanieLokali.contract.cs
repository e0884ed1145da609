/*
 * Declares a WCF contract that fetches the DDGLokalPomPrzyn rows for one object, given its long
 * id.
 */
using System.ServiceModel;
using System.Collections.Generic;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface IWyszukiwanieLokali
    {
        /// <summary>
        /// The caller sets historia on each call, and it goes to the service along with the object
        /// id.
        /// </summary>
        [OperationContract]
        IList<DDGLokalPomPrzyn> PodajPomPrzynDlaLokalu(UserSession pUserSession, long pIdObiektuLokalu, bool historia);

    }
}
