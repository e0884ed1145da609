/*
 * Declares a WCF contract whose one operation, DoWork, takes no arguments and returns nothing.
 */
using System.ServiceModel;


using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
   [ServiceContract]
    public interface IWyszukiwanieOsrodek
    {
        /// <summary>
        /// It is not one-way, so a failure on the service still comes back to the caller.
        /// </summary>
        [OperationContract]
        void  DoWork();
    }
}
