using System.ServiceModel;
using System.Collections.Generic;

 
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    /// <summary>
    /// Owner searches cover institutions, natural persons, marriages and group owners, each looked
    /// up by its object id.
    /// </summary>
    [ServiceContract]
    public interface IWyszukiwaniePodmiotow
    {
        /// <summary>
        /// Unlike the other operations here, this one takes no session and returns nothing.
        /// </summary>
        [OperationContract]
        void DoWork();

        /// <summary>
        /// Wyszukuje listę podmiotów na podstawie zadanych kryteriów
        /// </summary>
        [OperationContract]
        IList<DDGPodmiotEwid> WyszukajPodmioty(UserSession pUserSession, QueryParamsPodmioty pKryteriaWyszukiwania);

        /// <summary>
        /// Wyszukuje instytucję na podstawie przekazanego idObiektu
        /// </summary>
        [OperationContract]
        DDGInstytucja WyszukajInstytucje(UserSession pUserSession, long idObiektu);

        /// <summary>
        /// Wyszukuje osobę fizycznę na podstawie przekazanego idObiektu
        /// </summary>
        [OperationContract]
        DDGOsobaFiz WyszukajOsobeFiz(UserSession pUserSession, long idObiektu);

        /// <summary>
        /// Wyszukuje małżeństwo na podstawie przekazanego idObiektu
        /// </summary>
        [OperationContract]
        DDGMalzenstwo WyszukajMalzenstwo(UserSession pUserSession, long idObiektu);

        /// <summary>
        /// Wyszukuje osoby fizyczne wchodzące w skład małżeństwa
        /// </summary>
        [OperationContract]
        IList<DDGOsobaFiz> WyszukajOsobyFizDlaMalz(UserSession pUserSession, long idMalz);

        /// <summary>
        /// Wyszukuje podmioty na podstawie przekazanego id grupy podmiotów
        /// </summary>
        [OperationContract]
        IList<DDGPodmiotEwid> WyszukajPodmiotyDlaPodmGrup(UserSession pUserSession, long idPodmGrup, bool skladZarzad);

        /// <summary>
        /// Wyszukuje grupę podmiotów na podstawie przekazanego idObiektu
        /// </summary>
        [OperationContract]
        DDGPodmiotGrupowy WyszukajPodmGrup(UserSession pUserSession, long idObiektu);

    }
}
