/*
 * Passes building searches through to the EGBIL building-search client. Both methods follow the
 * same pattern: create a fresh client, call the matching remote operation with the user session,
 * log and rethrow any failure, and close the client in the finally block whether the call
 * succeeded or not. WyszukajBudynki sends the id passed as idDzialki together with an object
 * class, while WyszukajBudynkiProste sends a criteria object.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class BrabedexAdminEgbilWyszukiwanieBudynkow : IWyszukiwanieBudynkow
    {
        readonly Logger Log;

        public BrabedexAdminEgbilWyszukiwanieBudynkow()
        {
            Log = new Logger(GetType());
        }
       
        public IList<DDGBudynek> WyszukajBudynki(UserSession pUserSession, long idDzialki, EKlasaObiektu klasaObiektu)
        {
            // A new client per call means no client is shared between calls or between concurrent
            // callers.
            var client = CreatClient();
            try
            {
                Log.Instance.Debug($"WyszukajBudynki - Get object for id: {idDzialki}");
                return client.WyszukajBudynki(pUserSession, idDzialki, klasaObiektu);
            }
            catch (Exception exception)
            {
                LogError(exception);
                throw;
            }
            finally
            {
                // Runs after both the return and the rethrow, so Close is called on every path.
                client?.Close();
            }
        }

        public IList<DDGBudynek> WyszukajBudynkiProste(UserSession pUserSession, QueryParamsBudynki pKryteriaWyszukiwania)
        {
            var client = CreatClient();
            try
            {
                // Unlike WyszukajBudynki, this call writes no debug entry, so only failures reach
                // the log.
                return client.WyszukajBudynkiProste(pUserSession, pKryteriaWyszukiwania);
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

        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        private static BrabedexAdminEgbilWyszukiwanieBudynkowClient CreatClient()
        {
            return new BrabedexAdminEgbilWyszukiwanieBudynkowClient();
        }
    }
}
