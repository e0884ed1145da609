/*
 * Proxy for the system monitor service; each method passes its arguments to the channel.
 * RozpocznijRejestrowanieZdarzenia returns idZdarzenia through an out parameter, and the two
 * Zakoncz methods and ZarejestrujOperacjeNaDanychOsobowych each take such an id back.
 * ZarejestrujZdarzenie needs no id.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.MonitorSystemu;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Endpoint settings come from the configuration entry BasicHttpBinding_IMonitorSystemuService.
    /// </summary>
    public class BrabedexMonitorSystemuZdarzeniaClient : WcfClientBase<IMonitorSystemuService>, IMonitorSystemuService
    {
        public const string ServiceRelativeAddress = "MonitorSystemu/MonitorSystemuService.svc";

        public BrabedexMonitorSystemuZdarzeniaClient() : base(ServiceRelativeAddress)
        {
        }

        /// <summary>
        /// Here one string is the base URL, combined with the fixed relative address.
        /// </summary>
        public BrabedexMonitorSystemuZdarzeniaClient(string serviceBaseUrl) : base(serviceBaseUrl, ServiceRelativeAddress)
        {
        }

        /// <summary>
        /// idZdarzenia is set from the service reply and is never assigned if the call throws.
        /// </summary>
        public void RozpocznijRejestrowanieZdarzenia(UserSession pUserSession, EMKodZdarzenia kodZdarzenia,
            Dictionary<EMKodParametru, string> parametryZdarzenia, Dictionary<EKlasaObiektu, List<long>> listaObiektow,
            out long idZdarzenia)
        {
            Channel.RozpocznijRejestrowanieZdarzenia(pUserSession, kodZdarzenia, parametryZdarzenia, listaObiektow,
                out idZdarzenia);
        }

        /// <summary>
        /// The null defaults apply only when the call is made through this class type, and nulls
        /// are sent on to the service unchanged.
        /// </summary>
        public void ZakonczRejestrowanieZdarzenia(UserSession pUserSession, long idZdarzenia,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null,
            Dictionary<EMKodParametru, string> parametry = null)
        {
            Channel.ZakonczRejestrowanieZdarzenia(pUserSession, idZdarzenia, operacjeNaDanychOsobowych, parametry);
        }

        /// <summary>
        /// Same as ZakonczRejestrowanieZdarzenia plus errorText, with the same null defaults.
        /// </summary>
        public void ZakonczRejestrowanieZdarzeniaZBledem(UserSession pUserSession, long idZdarzenia, string errorText,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null,
            Dictionary<EMKodParametru, string> dodatkoweParametry = null)
        {
            Channel.ZakonczRejestrowanieZdarzeniaZBledem(pUserSession, idZdarzenia, errorText, operacjeNaDanychOsobowych,
                dodatkoweParametry);
        }

        public void ZarejestrujZdarzenie(UserSession pUserSession, EMKodZdarzenia kodZdarzenia,
            Dictionary<EMKodParametru, string> parametryZdarzenia,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych, Dictionary<EKlasaObiektu, List<long>> listaObiektow)
        {
            Channel.ZarejestrujZdarzenie(pUserSession, kodZdarzenia, parametryZdarzenia, operacjeNaDanychOsobowych, listaObiektow);
        }

        /// <summary>
        /// Takes idSesjiZasilenia as a string, next to an existing idZdarzenia.
        /// </summary>
        public void ZarejestrujOperacjeNaDanychOsobowych(UserSession pUserSession, string idSesjiZasilenia, long idZdarzenia)
        {
            Channel.ZarejestrujOperacjeNaDanychOsobowych(pUserSession, idSesjiZasilenia, idZdarzenia);
        }
    }
}
