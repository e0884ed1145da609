/*
 * A client-side proxy for IWyszukiwanieDzialek whose PodajStrefe call hands its session and
 * idDzialki unchanged to the Channel inherited from WcfClientBase and returns the integer it
 * yields.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    public partial class WyszukiwanieDzialekClient : WcfClientBase<IWyszukiwanieDzialek>, IWyszukiwanieDzialek
    {
        /// <summary>
        /// This is public, unlike the private address in OperacjeBazodanoweClient, so callers can
        /// reuse this default relative address, for example with the two-argument constructor and
        /// another base URL.
        /// </summary>
        public const string ServiceRelativeAddress = "Egbil/WyszukiwanieDzialek.svc";

        public WyszukiwanieDzialekClient():base(ServiceRelativeAddress)
        {
        }

        public WyszukiwanieDzialekClient(string serviceBaseUrl, string serviceRelativeAddress) : base(serviceBaseUrl, serviceRelativeAddress)
        {
        }

        public WyszukiwanieDzialekClient(string serviceRelativeAddress)
            : base(serviceRelativeAddress)
        {
        }

        #region IWyszukiwanieDzialek Members

        public int PodajStrefe(UserSession pUserSession, string idDzialki)
        {
            return Channel.PodajStrefe(pUserSession, idDzialki);
        }

        #endregion
    }
}
