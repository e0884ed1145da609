using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;


using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    /// <summary>
    /// Lista wartoï¿½ci ID jako parametru metody WyszukajBudynki
    /// odpowiada typowi parametru pIdObrebu procedury pkg_wyszukaj.budynki_nr
    /// </summary>
    public enum WyszukajBudynkiRodzajId
    {
        /// <summary>
        /// These numbers follow the parameter type of the procedure named in the summary.
        /// Renumbering or reordering members would send the wrong kind of id, so add new kinds at
        /// the end with new values.
        /// </summary>
        Dzialka = 0,
        Budynek = 1,
        JednostkaRej = 2,
        Dzierzawa = 3,
    }


    /// <summary>
    /// Building searches. Every operation takes the caller's UserSession as its first argument.
    /// </summary>
    [ServiceContract]
    public interface IWyszukiwanieBudynkow
    {
        /// <summary>
        /// Wyszukuje listï¿½ budynkï¿½w na podstawie przekazany id obiektu nadrzednego
        /// budynkï¿½w, wyszukuje listï¿½ budynkï¿½w wchodzï¿½cych w skï¿½ad
        /// </summary>
        [OperationContract]
        IList<DDGBudynek> WyszukajBudynki(UserSession pUserSession, Int64 idObiektu, EKlasaObiektu klasaObiektu);


        /// <summary>
        /// Wyszukiwanie budynkï¿½w na podstawie zadanych kryteriï¿½w
        /// </summary>
        [OperationContract]
        IList<DDGBudynek> WyszukajBudynkiProste(UserSession pUserSession, QueryParamsBudynki pKryteriaWyszukiwania);

    }
}
