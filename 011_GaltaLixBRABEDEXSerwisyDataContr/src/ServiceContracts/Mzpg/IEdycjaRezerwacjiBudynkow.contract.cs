/*
 * Declares a WCF contract with one operation that prepares building-number reservations. It takes
 * the active and removed DDGRezerwacjaNrBudynku lists, location ids, a count and an
 * EPostacIdentyfikatoraBudynku form, and returns reservations mapped to ints.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;

using System.Collections.Generic;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
    [ServiceContract]
    public interface IEdycjaRezerwacjiBudynkow
    {
        /// <summary>
        /// pIdArkusza and pIdDzialki are nullable. Returned keys arrive as newly deserialized
        /// objects, so client-side lookups depend on how DDGRezerwacjaNrBudynku defines equality.
        /// </summary>
        [OperationContract]
        IDictionary<DDGRezerwacjaNrBudynku, int> PrzygotujRezerwacje(UserSession pUserSession,
            List<DDGRezerwacjaNrBudynku> pRezerwacjeAktywne,
            List<DDGRezerwacjaNrBudynku> pRezerwacjeUsuniete,
            long pIdGminy,
            string pKerg,
            long pIdObrebu,
            long? pIdArkusza,
            long? pIdDzialki,
            string pNrDzialki,
            int pIlosc,
            EPostacIdentyfikatoraBudynku pPostacIdBudynku,
            bool pCzyPierwszyWolny);
    }
}
