/*
 * Declares a WCF contract for saving a DDGRobotaGeod record together with its objects and its
 * parcel, point, building and JR reservation lists. DodajZgloszeniePracyGeodezyjnej returns a
 * DDGRobotaGeod, and ZapisujIstniejaceZgloszeniePracyGeodezyjnej returns nothing. A third
 * operation returns a default Kerg string for the session.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;

using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Mzpg
{
    [ServiceContract]
    public interface IEdycjaRobotGeodezyjnych
    {
        /// <summary>
        /// pRobota is sent by value, so any changes the service makes to it reach the client only
        /// through the returned object.
        /// </summary>
        [OperationContract]
        DDGRobotaGeod DodajZgloszeniePracyGeodezyjnej(UserSession pUserSession,
            DDGRobotaGeod pRobota,
            List<DDGRobotaGeodObiekt> pObiektyRoboty,
            List<DDGRezerwacjaNrDzialki> pRezerwacjeDzialek,
            List<DDGRezerwacjaNrPunktu> pRezerwacjePunktow,
            List<DDGRezerwacjaNrBudynku> pRezerwacjeBudynkow,
            List<DDGRezerwacjaNrJR> pRezerwacjeJR,
            bool pCzyModernizacja);

        /// <summary>
        /// Takes the same lists and pCzyModernizacja as DodajZgloszeniePracyGeodezyjnej, plus
        /// pCzyAnulowac, and returns void, so no updated record comes back.
        /// </summary>
        [OperationContract]
        void ZapiszIstniejaceZgloszeniePracyGeodezyjnej(UserSession pUserSession,
                                                        DDGRobotaGeod pRobota,
                                                        List<DDGRobotaGeodObiekt> pObiektyRoboty,
                                                        List<DDGRezerwacjaNrDzialki> pRezerwacjeDzialek,
                                                        List<DDGRezerwacjaNrPunktu> pRezerwacjePunktow,
                                                        List<DDGRezerwacjaNrBudynku> pRezerwacjeBudynkow,
                                                        List<DDGRezerwacjaNrJR> pRezerwacjeJR,
                                                        bool pCzyModernizacja,
                                                        bool pCzyAnulowac);

        /// <summary>
        /// Its only input is the session, and it returns the value as a plain string.
        /// </summary>
        [OperationContract]
        string PodajDomyslnyKerg(UserSession pUserSession);
    }
}
