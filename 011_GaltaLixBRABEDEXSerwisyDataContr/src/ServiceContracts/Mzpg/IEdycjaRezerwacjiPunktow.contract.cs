/*
 * Declares a WCF contract with two ways of preparing DDGRezerwacjaNrPunktu reservations, both
 * returning reservations mapped to ints. The first works from a count, pIlosc, and the second from
 * a given long pNumer. Both take the active and removed lists, pIdGminy, pKerg, pIdObrebu, an
 * optional pIdArkusza, an EKodRzeduGranicy code and pCzyPierwszyWolny.
 */
using System.ServiceModel;


using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
    [ServiceContract]
    public interface IEdycjaRezerwacjiPunktow
    {
        /// <summary>
        /// pIdArkusza is nullable, so a caller can omit that level. The dictionary keys come back
        /// as new objects, not as the instances in the input lists.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrPunktu, int> PrzygotujRezerwacje(UserSession pUserSession,
            List<DDGRezerwacjaNrPunktu> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrPunktu> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            long pIdObrebu,
            long? pIdArkusza,
            int pIlosc,
            EKodRzeduGranicy pKodRzeduGranicy,
            bool pCzyPierwszyWolny);


        /// <summary>
        /// Adds pCzyDodacRezrwacjeWykozystane. Parameter names go into the message, so this
        /// spelling is part of the wire contract.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrPunktu, int> PrzygotujRezerwacjeRecznieNumer(UserSession pUserSession,
                                                                     List<DDGRezerwacjaNrPunktu> pRezerwacjeAktywne,
                                                                     List<DDGRezerwacjaNrPunktu> pRezerwacjeUsuniete,
                                                                     long pIdGminy,
                                                                     string pKerg,
                                                                     long pIdObrebu,
                                                                     long? pIdArkusza,
                                                                     long pNumer,
                                                                     EKodRzeduGranicy pKodRzeduGranicy,
                                                                     bool pCzyPierwszyWolny,
                                                                     bool pCzyDodacRezrwacjeWykozystane);
    }
}
