/*
 * Proxy for the dictionary service, with one operation passed straight to the channel.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Endpoint settings come from the configuration entry BasicHttpBinding_ISlowniki.
    /// </summary>
    public class BrabedexAdminEgbilSlownikiClient : WcfClientBase<ISlowniki>,ISlowniki
    {
        public const string ServiceRelativeAddress = "Egbil/Slowniki.svc";

        public BrabedexAdminEgbilSlownikiClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// The single string is a relative address; the base URL still comes from the application
        /// setting.
        /// </summary>
        public BrabedexAdminEgbilSlownikiClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        public BrabedexAdminEgbilSlownikiClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) { }

        /// <summary>
        /// Returns the service's list for the requested rodzajSlownika as is.
        /// </summary>
        public List<SLOWNIK> PodajSlownik(UserSession pUserSession, ERodzajSlownika rodzajSlownika)
        {
            return Channel.PodajSlownik(pUserSession, rodzajSlownika);
        }
    }
}
