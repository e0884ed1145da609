/*
 * Declares a WCF contract with seven ways of preparing DDGRezerwacjaNrDzialki reservations, each
 * returning reservations mapped to ints. All seven take the session and the current active and
 * removed reservation lists. The Auto variants take a count, pIlosc, while the Recznie variants
 * take an explicit pNumer or pMianownik instead. The Mianownik variants work from either a parcel
 * id or a whole reservation object.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using System.ServiceModel;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
    [ServiceContract]
    public interface IEdycjaRezerwacjiDzialek
    {

        /// <summary>
        /// Works from pIdObrebu and an optional pIdArkusza. Only this operation and
        /// PrzygotujRezerwacjeAutoNumeryMianownikDzialki take pCzyPierwszyWolny.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeAutoNumeryLicznik(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            long pIdObrebu,
            long? pIdArkusza,
            int pIlosc,
            bool pCzyPierwszyWolny);

        /// <summary>
        /// Works from a single pIdDzialki instead of pIdObrebu and pIdArkusza.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeAutoNumeryMianownikDzialki(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            long pIdDzialki,
            int pIlosc,
            bool pCzyPierwszyWolny);


        /// <summary>
        /// Takes no pCzyPierwszyWolny flag, and identifies its base by a full
        /// DDGRezerwacjaNrDzialki object rather than an id.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeAutoNumeryMianownikRezerwacji(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            DDGRezerwacjaNrDzialki pRezerwacja,
            int pIlosc);


        /// <summary>
        /// pNumer is a string here, whereas the point reservations use a long number.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeRecznieNumer(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            string pNumer,
            long pIdObrebu,
            long? pIdArkusza);


        /// <summary>
        /// Like PrzygotujRezerwacjeRecznieNumer, but works from pIdDzialki instead of pIdObrebu and
        /// pIdArkusza.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeRecznieNumerPodzial(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            string pNumer,
            long pIdDzialki);


        /// <summary>
        /// The only operation in this contract without pIdGminy. pMianownik is a long.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeRecznieNumerMianownikDzialki(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            string pKerg,
            long pIdDzialki,
            long pMianownik);

        /// <summary>
        /// The same inputs as PrzygotujRezerwacjeAutoNumeryMianownikRezerwacji, except that a fixed
        /// pMianownik replaces the count.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrDzialki, int> PrzygotujRezerwacjeRecznieNumerMianownikRezerwacji(UserSession pUserSession,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            DDGRezerwacjaNrDzialki pRezerwacja,
            long pMianownik);
    }
}
