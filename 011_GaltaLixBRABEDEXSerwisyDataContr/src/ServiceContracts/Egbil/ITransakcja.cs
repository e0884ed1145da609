/*
 * WCF contract for change transactions: locking an object by id, saving a DDGObiekt, finishing a
 * change and looking up a transaction by id. Every operation takes a UserSession.
 */
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    [ServiceContract]
    public interface ITransakcja
    {
        [OperationContract]
        void ZablokujObiekt(UserSession userSession, long idObiektu);

        /// <summary>
        /// Besides the finishing kind, takes a password string.
        /// </summary>
        [OperationContract]
        void ZakonczZmiane(UserSession userSession, ERodzajZakonczeniaZmiany rodzajZakonczeniaZm, string pass);

        [OperationContract]
        DDGObiekt ZapiszObiekt(UserSession userSession, DDGObiekt obiekt);

        [OperationContract]
        DDGTransakcjaZmiany WyszukajTransakcje(UserSession userSession, long idTrans);
    }
}
