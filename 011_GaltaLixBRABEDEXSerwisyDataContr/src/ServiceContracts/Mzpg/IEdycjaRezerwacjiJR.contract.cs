/*
 * Declares a WCF contract with one operation that prepares DDGRezerwacjaNrJR reservations for an
 * obreb id, a count and an ERodzJednRej kind, returning them mapped to ints.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;

using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
    [ServiceContract]
    public interface IEdycjaRezerwacjiJR
    {
        /// <summary>
        /// Unlike the building and point contracts, this operation takes no pIdArkusza and no
        /// pCzyPierwszyWolny.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrJR, int> PrzygotujRezerwacje(UserSession pUserSession,
            List<DDGRezerwacjaNrJR> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrJR> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            long pIdObrebu,
            int pIlosc,
            ERodzJednRej pRodzajJR);
    }
}
