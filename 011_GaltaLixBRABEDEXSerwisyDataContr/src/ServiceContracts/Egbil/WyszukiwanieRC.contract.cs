/*
 * Declares a WCF contract that exposes only DoWork, which has no parameters and returns void.
 */
using System.ServiceModel;


using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
   [ServiceContract]
    public interface IWyszukiwanieRC
    {
        /// <summary>
        /// The operation is request-reply, so the caller waits for the service to finish.
        /// </summary>
        [OperationContract]
        void  DoWork();
    }
}
