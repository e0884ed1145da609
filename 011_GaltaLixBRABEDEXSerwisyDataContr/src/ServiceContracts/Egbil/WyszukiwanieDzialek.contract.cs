using System.ServiceModel;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using System.Collections.Generic;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    /// <summary>
    /// Parcel searches. Each call needs a UserSession.
    /// </summary>
    [ServiceContract]
    public interface IWyszukiwanieDzialek
    {
        /// <summary>
        /// Wyszukuje listę działek na podstawie zadanych kryteriów
        /// </summary>
        [OperationContract]
        IList<DDGDzialka> WyszukajDzialkiProste(UserSession pUserSession, QueryParamsDzialki pKryteriaWyszukiwania);

        /// <summary>
        /// Wyszukuje listę działek z zakresów przekazanej roboty 
        /// </summary>
        [OperationContract]
        IList<DDGDzialkaZZakresuRobotyGeodezyjnej> WyszukajDzialkiRoboty(UserSession pUserSession, long pIdRobotyGeod);

        /// <summary>
        /// This takes the same survey job id as WyszukajDzialkiRoboty but returns plain DDGDzialka
        /// rows instead of the range-specific row type.
        /// </summary>
        [OperationContract]
        IList<DDGDzialka> WyszukajDzialkiRobotyGeod(UserSession pUserSession, long pIdRobotyGeod);

        /// <summary>
        /// Określa ewidencyną strefę pracy 1992/2000 lub 1965 dla działki o podanym idObiektu
        /// </summary>
        /// <returns>0 - 1992, 1 - 1965</returns>
        [OperationContract]
        int PodajStrefe(UserSession pUserSession, string idObiektu);
    }
}
