/*
 * Declares a WCF contract for recording events, in one of two ways. In the first,
 * RozpocznijRejestrowanieZdarzenia returns an event id through an out parameter, and that id is
 * later passed to one of the two Zakoncz operations or to ZarejestrujOperacjeNaDanychOsobowych. In
 * the second, ZarejestrujZdarzenie records an event in a single call. Events carry an
 * EMKodZdarzenia code, string parameters keyed by EMKodParametru, and object ids grouped by
 * EKlasaObiektu.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.MonitorSystemu
{
    [ServiceContract]
    public interface IMonitorSystemuService
    {
        [OperationContract]
        void RozpocznijRejestrowanieZdarzenia(
            UserSession pUserSession,
            EMKodZdarzenia kodZdarzenia,
            Dictionary<EMKodParametru, string> parametryZdarzenia,
            Dictionary<EKlasaObiektu, List<long>> listaObiektow,
            out long idZdarzenia);


        /// <summary>
        /// The null defaults are filled in at the C# call site, not by the service, so a caller
        /// that omits them sends null.
        /// </summary>
        [OperationContract]
        void ZakonczRejestrowanieZdarzenia(
            UserSession pUserSession,
            long idZdarzenia,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null,
            Dictionary<EMKodParametru, string> dodatkoweParametry = null);



        /// <summary>
        /// Same as ZakonczRejestrowanieZdarzenia but adds errorText; the same null-default rule
        /// applies.
        /// </summary>
        [OperationContract]
        void ZakonczRejestrowanieZdarzeniaZBledem(
            UserSession pUserSession,
            long idZdarzenia,
            string errorText,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null,
            Dictionary<EMKodParametru, string> dodatkoweParametry = null);


        [OperationContract]
        void ZarejestrujZdarzenie(UserSession pUserSession,
            EMKodZdarzenia kodZdarzenia,
            Dictionary<EMKodParametru, string> parametryZdarzenia,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych,
            Dictionary<EKlasaObiektu, List<long>> listaObiektow);


        /// <summary>
        /// Takes an event id that was already issued, together with the string idSesjiZasilenia.
        /// </summary>
        [OperationContract]
        void ZarejestrujOperacjeNaDanychOsobowych(
            UserSession pUserSession,
            string idSesjiZasilenia,
            long idZdarzenia);
    }
}
