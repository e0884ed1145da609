/*
 * Wraps the EGBIL WyszukiwaniePodmiotow client for the IWyszukiwaniePodmiotow contract.
 * WyszukajOsobyFizDlaMalz and WyszukajPodmiotyDlaPodmGrup are the members that reach the service.
 * Each one builds a fresh client, logs the id it was given at debug level, and forwards the call
 * with the user session. It logs and rethrows any failure and closes the client in finally. The
 * logger is the only state an instance keeps, so calls do not depend on each other's order.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class BrabedexAdminEgbilWyszukiwaniePodmiotow : IWyszukiwaniePodmiotow
    {
        readonly Logger Log;

        public BrabedexAdminEgbilWyszukiwaniePodmiotow()
        {
            Log = new Logger(GetType());
        }
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        /// <summary>
        /// Private and static, so each call site gets a new, independent client and no client is
        /// kept in a field.
        /// </summary>
        private static BrabedexAdminEgbilWyszukiwaniePodmiotwClient CreatClient()
        {
            return new BrabedexAdminEgbilWyszukiwaniePodmiotwClient();
        }

        public void DoWork()
        {
            throw new System.NotImplementedException();
        }

        public IList<DDGPodmiotEwid> WyszukajPodmioty(UserSession pUserSession, QueryParamsPodmioty pKryteriaWyszukiwania)
        {
            throw new System.NotImplementedException();
        }

        public DDGInstytucja WyszukajInstytucje(UserSession pUserSession, long idObiektu)
        {
            throw new System.NotImplementedException();
        }

        public DDGOsobaFiz WyszukajOsobeFiz(UserSession pUserSession, long idObiektu)
        {
            throw new System.NotImplementedException();
        }

        public DDGMalzenstwo WyszukajMalzenstwo(UserSession pUserSession, long idObiektu)
        {
            throw new System.NotImplementedException();
        }

        public IList<DDGOsobaFiz> WyszukajOsobyFizDlaMalz(UserSession pUserSession, long idMalz)
        {
            var client = CreatClient();
            try
            {
                Log.Instance.Debug($"WyszukajOsobyFizDlaMalz - Get object for id: {idMalz}");
                // The id is not validated here, so whatever the service returns for it reaches the
                // caller directly, and whatever it throws reaches the caller after logging.
                return client.WyszukajOsobyFizDlaMalz(pUserSession, idMalz);
            }
            catch (Exception exception)
            {
                LogError(exception);
                throw;
            }
            finally
            {
                client?.Close();
            }
        }
        public IList<DDGPodmiotEwid> WyszukajPodmiotyDlaPodmGrup(UserSession pUserSession, long idPodmGrup, bool skladZarzad)
        {
            var client = CreatClient();
            try
            {
                // DebugFormat fills {0} and {1} in order; for example, id 12 with skladZarzad true
                // logs "Get object for id: 12, skladZarzad: True".
                Log.Instance.DebugFormat("WyszukajPodmiotyDlaPodmGrup - Get object for id: {0}, skladZarzad: {1}", idPodmGrup, skladZarzad);
                return client.WyszukajPodmiotyDlaPodmGrup(pUserSession, idPodmGrup, skladZarzad);
            }
            catch (Exception exception)
            {
                LogError(exception);
                throw;
            }
            finally
            {
                // Closes this call's client whether the search returned or threw.
                client?.Close();
            }
        }

        public DDGPodmiotGrupowy WyszukajPodmGrup(UserSession pUserSession, long idObiektu)
        {
            throw new System.NotImplementedException();
        }
    }
}
