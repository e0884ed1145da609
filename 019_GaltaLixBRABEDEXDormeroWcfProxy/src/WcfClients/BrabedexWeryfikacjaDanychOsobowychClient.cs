/*
 * Proxy for the personal data verification service; both methods pass their arguments to the
 * channel.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Srt;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Endpoint settings come from the configuration entry
    /// BasicHttpBinding_IWeryfikacjaDanychOsobowych.
    /// </summary>
    public class BrabedexWeryfikacjaDanychOsobowychClient : WcfClientBase<IWeryfikacjaDanychOsobowych>, IWeryfikacjaDanychOsobowych
    {
        public const string ServiceRelativeAddress = "Srt/WeryfikacjaDanychOsobowych.svc";

        public BrabedexWeryfikacjaDanychOsobowychClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// Here one string is the base URL, joined to the fixed relative address.
        /// </summary>
        public BrabedexWeryfikacjaDanychOsobowychClient(string serviceBaseUrl) : base(serviceBaseUrl, ServiceRelativeAddress) { }

        /// <summary>
        /// Returns the service's bool; no input is checked or trimmed here.
        /// </summary>
        public bool weryfikacjaDanychOsobowychPoPesel(UserSession pUserSession, string nrPesel, string imie, string imieDrugie,
                                                      string nazwisko)
        {
            return Channel.weryfikacjaDanychOsobowychPoPesel(pUserSession, nrPesel, imie, imieDrugie, nazwisko);
        }

        /// <summary>
        /// Nullable result, so callers must handle the service answering with no id.
        /// </summary>
        public long? pobranieIdOsobyPoPesel(UserSession pUserSession, string nrPesel)
        {
            return Channel.pobranieIdOsobyPoPesel(pUserSession, nrPesel);
        }
    }
}
