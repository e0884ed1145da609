/*
 * Implements IMonitorSystemuService by forwarding each event-registration call to a
 * BrabedexMonitorSystemuZdarzeniaClient. Every method builds a new client, makes one remote call
 * with its arguments unchanged, and closes the client in a finally block whether the call
 * succeeded or not. Failures are logged through LogError and then rethrown, so callers still see
 * the original exception. Apart from the logger, no state is kept between calls, so a started
 * event is tied to its later calls only by the idZdarzenia value the caller keeps.
 */
using System;
using System.Collections.Generic;
using log4net;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.MonitorSystemu;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic
{
    public class BrabedexMonitorSystemuZdarzenia : IMonitorSystemuService
    {
        /// <summary>
        /// Created once per instance in the constructor from this object's runtime type, so log
        /// entries are attributed to the concrete class.
        /// </summary>
        private readonly Logger Log;

        public BrabedexMonitorSystemuZdarzenia()
        {
            Log = new Logger(GetType());
        }

        /// <summary>
        /// Returns a new client on every call; nothing is cached or shared, so each method owns the
        /// client it creates and closes it itself.
        /// </summary>
        private static BrabedexMonitorSystemuZdarzeniaClient CreatClient()
        {
            return new BrabedexMonitorSystemuZdarzeniaClient();
        }

        /// <summary>
        /// Writes the same fixed message for every failure with the exception attached, so the log
        /// shows which call failed only through the exception's own details.
        /// </summary>
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        /// <summary>
        /// The remote call assigns idZdarzenia; if it throws, control leaves through the rethrow,
        /// so a caller never reads an unassigned id.
        /// </summary>
        public void RozpocznijRejestrowanieZdarzenia(UserSession pUserSession, EMKodZdarzenia kodZdarzenia, Dictionary<EMKodParametru, string> parametryZdarzenia, Dictionary<EKlasaObiektu, List<Int64>> listaObiektow, out Int64 idZdarzenia)
        {
            var client = CreatClient();
            try
            {
                client.RozpocznijRejestrowanieZdarzenia(pUserSession, kodZdarzenia, parametryZdarzenia, listaObiektow, out idZdarzenia);
            }
            catch (Exception ex)
            {
                LogError(ex);
                // A bare throw keeps the original stack trace after the exception has been logged.
                throw;
            }
            finally
            {
                if (client != null)
                    client.Close();
            }
        }

        /// <summary>
        /// Optional arguments that are left out reach the service as null; nothing here replaces
        /// them with empty collections.
        /// </summary>
        public void ZakonczRejestrowanieZdarzenia(UserSession pUserSession, Int64 idZdarzenia, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null, Dictionary<EMKodParametru, string > parametry = null)
        {
            var client = CreatClient();
            try
            {
                client.ZakonczRejestrowanieZdarzenia(pUserSession, idZdarzenia, operacjeNaDanychOsobowych, parametry);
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
        /// errorText is forwarded unchanged, even when it is null or empty.
        /// </summary>
        public void ZakonczRejestrowanieZdarzeniaZBledem(UserSession pUserSession, Int64 idZdarzenia, string errorText, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null, Dictionary<EMKodParametru, string> dodatkoweParametry = null)
        {
            var client = CreatClient();
            try
            {
                client.ZakonczRejestrowanieZdarzeniaZBledem(pUserSession, idZdarzenia, errorText, operacjeNaDanychOsobowych, dodatkoweParametry);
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

        public void ZarejestrujZdarzenie(UserSession pUserSession, EMKodZdarzenia kodZdarzenia, Dictionary<EMKodParametru, string> parametryZdarzenia, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych, Dictionary<EKlasaObiektu, List<Int64>> listaObiektow)
        {
            var client = CreatClient();
            try
            {
                client.ZarejestrujZdarzenie(pUserSession, kodZdarzenia, parametryZdarzenia, operacjeNaDanychOsobowych, listaObiektow);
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
        /// Takes a string session id and an event id and returns nothing, so any outcome other than
        /// success reaches the caller only as the rethrown exception.
        /// </summary>
        public void ZarejestrujOperacjeNaDanychOsobowych(UserSession pUserSession, string idSesjiZasilenia, Int64 idZdarzenia)
        {
            var client = CreatClient();
            try
            {
                client.ZarejestrujOperacjeNaDanychOsobowych(pUserSession, idSesjiZasilenia, idZdarzenia);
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
