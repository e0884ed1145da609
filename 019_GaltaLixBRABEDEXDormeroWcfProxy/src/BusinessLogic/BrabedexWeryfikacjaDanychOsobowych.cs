/*
 * Forwards personal-data checks keyed by a PESEL number to a
 * BrabedexWeryfikacjaDanychOsobowychClient, creating one client per call and closing it in a
 * finally block. Both methods pass their arguments through unchanged and return the service's
 * answer directly, so the number and the names are not validated here. Errors are logged with one
 * fixed message and then rethrown.
 */
using System;
using log4net;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Srt;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic
{
    public class BrabedexWeryfikacjaDanychOsobowych : IWeryfikacjaDanychOsobowych
    {
        private readonly Logger Log;

        public BrabedexWeryfikacjaDanychOsobowych()
        {
            Log = new Logger(GetType());
        }

        private static BrabedexWeryfikacjaDanychOsobowychClient CreatClient()
        {
            return new BrabedexWeryfikacjaDanychOsobowychClient();
        }

        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        /// <summary>
        /// Returns the service's bool unchanged; imieDrugie is passed even when it is null or
        /// empty, with no local check.
        /// </summary>
        public bool weryfikacjaDanychOsobowychPoPesel(UserSession pUserSession, string nrPesel,
            string imie, string imieDrugie, string nazwisko)
        {
            var client = CreatClient();
            try
            {
                return client.weryfikacjaDanychOsobowychPoPesel(pUserSession, nrPesel,
                    imie, imieDrugie, nazwisko);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                    client.Close();
            }
        }

        /// <summary>
        /// The nullable long is returned exactly as the service gives it, so a null from the
        /// service reaches the caller as null rather than as an exception.
        /// </summary>
        public long? pobranieIdOsobyPoPesel(UserSession pUserSession, string nrPesel)
        {
            var client = CreatClient();
            try
            {
                return client.pobranieIdOsobyPoPesel(pUserSession, nrPesel);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                    client.Close();
            }
        }
    }
}
