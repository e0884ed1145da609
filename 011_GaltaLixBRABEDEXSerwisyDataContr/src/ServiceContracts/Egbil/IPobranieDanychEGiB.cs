/*
 * WCF contract with one request–response operation exchanging RequestEGiB and ResponseEGiB data
 * contracts.
 */
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ReplikacjaEGiB;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface IPobranieDanychEGiB
    {

        #region Metody publiczne

        [OperationContract]
        ResponseEGiB pobierzDaneEGiB(RequestEGiB pRequestEGiB);

        #endregion
    }
}
