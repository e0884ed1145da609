/*
 * Exposes the single search operation of the EGBIL WyszukiwanieLokali client through a thin
 * wrapper. The wrapper opens a client for the call, forwards the session, object id and history
 * flag, and closes the client afterwards. Failures are logged through LogError and then rethrown,
 * so callers still see the original exception.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class BrabedexAdminEgbilWyszukiwanieLokali : IWyszukiwanieLokali
    {
        readonly Logger Log;

        public BrabedexAdminEgbilWyszukiwanieLokali()
        {
            Log = new Logger(GetType());
        }
        public IList<DDGLokalPomPrzyn> PodajPomPrzynDlaLokalu(UserSession pUserSession, long pIdObiektuLokalu, bool historia)
        {
            var client = CreatClient();
            try
            {
                Log.Instance.Debug($"PodajPomPrzynDlaLokalu - Get object for id: {pIdObiektuLokalu}");
                // The historia flag goes to the service as given, and this wrapper does not read
                // it.
                return client.PodajPomPrzynDlaLokalu(pUserSession, pIdObiektuLokalu, historia);
            }
            catch (Exception exception)
            {
                LogError(exception);
                throw;
            }
            finally
            {
                // Called on both success and failure, after the result or the exception has been
                // produced.
                client?.Close();
            }
        }

        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        private static BrabedexAdminEgbilWyszukiwanieLokaliClient CreatClient()
        {
            return new BrabedexAdminEgbilWyszukiwanieLokaliClient();
        }
    }
}
