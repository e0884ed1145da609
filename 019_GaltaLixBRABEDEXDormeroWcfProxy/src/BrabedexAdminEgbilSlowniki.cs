/*
 * Forwards dictionary requests for the EGBIL administration service to a generated client, and
 * logs the call and any failure. Each call to PodajSlownik builds its own client and makes one
 * remote request with the caller's session and the requested dictionary kind. It then closes that
 * client, so no channel is kept between calls. The logger is the only state an instance holds.
 */
using System;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class BrabedexAdminEgbilSlowniki : ISlowniki
    {
        readonly Logger Log;

        public BrabedexAdminEgbilSlowniki()
        {
            Log = new Logger(GetType());
        }
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        private static BrabedexAdminEgbilSlownikiClient CreateClient()
        {
            return new BrabedexAdminEgbilSlownikiClient();
        }
        public System.Collections.Generic.List<SLOWNIK> PodajSlownik(UserSession pUserSession, ERodzajSlownika rodzajSlownika)
        {
            var client = CreateClient();
            try
            {
                Log.Instance.Debug($"PodajSlownik of type '{rodzajSlownika}' invoked.");
                var result = client.PodajSlownik(pUserSession, rodzajSlownika);
                // The guard means the message with the result count is built only when debug
                // logging is on.
                if (Log.Instance.IsDebugEnabled)
                {
                    Log.Instance.Debug($"PodajSlownik of type '{rodzajSlownika}'. Returned {result.Count} objects.");
                }
                return result;
            }
            catch (Exception exception)
            {
                LogError(exception);
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, closing the channel after each call, or
                // aborting it when it cannot be closed.
                try
                {
                    client?.Close();
                }
                catch (Exception)
                {
                    client?.Abort();
                }
            }
        }
    }
}
