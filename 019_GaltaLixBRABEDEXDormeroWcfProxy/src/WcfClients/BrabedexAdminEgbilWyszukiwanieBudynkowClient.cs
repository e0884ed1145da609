/*
 * Proxy for the building search service; both operations pass their arguments to the channel and
 * return the service's list unchanged.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Uses the configuration entry BasicHttpBinding_IWyszukiwanieBudynkow.
    /// </summary>
    public class BrabedexAdminEgbilWyszukiwanieBudynkowClient : WcfClientBase<IWyszukiwanieBudynkow>, IWyszukiwanieBudynkow
    {
        public const string ServiceRelativeAddress = "Egbil/WyszukiwanieBudynkow.svc";

        public BrabedexAdminEgbilWyszukiwanieBudynkowClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// One string means a relative address here, with the base URL taken from the application
        /// setting.
        /// </summary>
        public BrabedexAdminEgbilWyszukiwanieBudynkowClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        public BrabedexAdminEgbilWyszukiwanieBudynkowClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) { }
        /// <summary>
        /// Looks up by a single idDzialki and an EKlasaObiektu, whereas WyszukajBudynkiProste takes
        /// a criteria object instead.
        /// </summary>
        public IList<DDGBudynek> WyszukajBudynki(UserSession pUserSession, long idDzialki, EKlasaObiektu klasa)
        {
            return Channel.WyszukajBudynki(pUserSession, idDzialki, klasa);
        }

        /// <summary>
        /// All filtering is carried by pKryteriaWyszukiwania, which is passed through as the caller
        /// built it.
        /// </summary>
        public IList<DDGBudynek> WyszukajBudynkiProste(UserSession pUserSession, QueryParamsBudynki pKryteriaWyszukiwania)
        {
            return Channel.WyszukajBudynkiProste(pUserSession, pKryteriaWyszukiwania);
        }
    }
}
