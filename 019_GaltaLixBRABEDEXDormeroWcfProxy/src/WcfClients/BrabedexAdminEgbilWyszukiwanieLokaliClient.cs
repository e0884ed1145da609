/*
 * Proxy for the premises search service, with one operation passed straight to the channel.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Uses the configuration entry BasicHttpBinding_IWyszukiwanieLokali.
    /// </summary>
    public class BrabedexAdminEgbilWyszukiwanieLokaliClient : WcfClientBase<IWyszukiwanieLokali>, IWyszukiwanieLokali
    {
        public const string ServiceRelativeAddress = "Egbil/WyszukiwanieLokali.svc";

        public BrabedexAdminEgbilWyszukiwanieLokaliClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// The single string is a relative address, joined to the base URL from the application
        /// setting.
        /// </summary>
        public BrabedexAdminEgbilWyszukiwanieLokaliClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        public BrabedexAdminEgbilWyszukiwanieLokaliClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) { }
        /// <summary>
        /// The historia flag is sent as given, and the service decides what it selects.
        /// </summary>
        public IList<DDGLokalPomPrzyn> PodajPomPrzynDlaLokalu(UserSession pUserSession, long pIdObiektuLokalu, bool historia)
        {
            return Channel.PodajPomPrzynDlaLokalu(pUserSession, pIdObiektuLokalu, historia);
        }
    }
}
