/*
 * Proxy for the subject search service; each of its eight methods passes its arguments to the
 * channel and returns the reply unchanged.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// The configuration entry is taken from the interface name, giving
    /// BasicHttpBinding_IWyszukiwaniePodmiotow, not from this class name.
    /// </summary>
    public class BrabedexAdminEgbilWyszukiwaniePodmiotwClient : WcfClientBase<IWyszukiwaniePodmiotow>, IWyszukiwaniePodmiotow
    {
        public const string ServiceRelativeAddress = "Egbil/WyszukiwaniePodmiotow.svc";

        public BrabedexAdminEgbilWyszukiwaniePodmiotwClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// One string means a relative address; the base URL comes from the application setting.
        /// </summary>
        public BrabedexAdminEgbilWyszukiwaniePodmiotwClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        public BrabedexAdminEgbilWyszukiwaniePodmiotwClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) { }
        /// <summary>
        /// Takes and returns nothing; it only makes the service call.
        /// </summary>
        public void DoWork()
        {
            Channel.DoWork();
        }

        /// <summary>
        /// Criteria travel in a QueryParamsPodmioty object, and the result is a list.
        /// </summary>
        public IList<DDGPodmiotEwid> WyszukajPodmioty(UserSession pUserSession, QueryParamsPodmioty pKryteriaWyszukiwania)
        {
            return Channel.WyszukajPodmioty(pUserSession, pKryteriaWyszukiwania);
        }

        /// <summary>
        /// WyszukajInstytucje, WyszukajOsobeFiz, WyszukajMalzenstwo and WyszukajPodmGrup each take
        /// one object id and return a single record of their own type.
        /// </summary>
        public DDGInstytucja WyszukajInstytucje(UserSession pUserSession, long idObiektu)
        {
            return Channel.WyszukajInstytucje(pUserSession, idObiektu);
        }

        public DDGOsobaFiz WyszukajOsobeFiz(UserSession pUserSession, long idObiektu)
        {
            return Channel.WyszukajOsobeFiz(pUserSession, idObiektu);
        }

        public DDGMalzenstwo WyszukajMalzenstwo(UserSession pUserSession, long idObiektu)
        {
            return Channel.WyszukajMalzenstwo(pUserSession, idObiektu);
        }

        /// <summary>
        /// Takes idMalz rather than a general object id and returns a list of DDGOsobaFiz.
        /// </summary>
        public IList<DDGOsobaFiz> WyszukajOsobyFizDlaMalz(UserSession pUserSession, long idMalz)
        {
            return Channel.WyszukajOsobyFizDlaMalz(pUserSession, idMalz);
        }

        /// <summary>
        /// skladZarzad is a flag sent as given alongside idPodmGrup.
        /// </summary>
        public IList<DDGPodmiotEwid> WyszukajPodmiotyDlaPodmGrup(UserSession pUserSession, long idPodmGrup, bool skladZarzad)
        {
            return Channel.WyszukajPodmiotyDlaPodmGrup(pUserSession, idPodmGrup, skladZarzad);
        }

        public DDGPodmiotGrupowy WyszukajPodmGrup(UserSession pUserSession, long idObiektu)
        {
            return Channel.WyszukajPodmGrup(pUserSession, idObiektu);
        }
    }
}
