/*
 * Answers a spatial-rights question by passing userSession and the point coordinates to a new
 * BrabedexUprawnieniaClient and returning its bool as is; the client is closed in a finally block,
 * and any failure is logged and then rethrown.
 */
using System;
using log4net;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Uprawnienia;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic
{
    public class BrabedexUprawnienia : IUprawnienia
    {
        private readonly Logger Log;

        public BrabedexUprawnienia()
        {
            Log = new Logger(GetType());
        }

        /// <summary>
        /// The return inside try still runs the finally block, so the client is closed after its
        /// result has been read.
        /// </summary>
        public bool CzyUprawnieniaPrzestrzenne(UserSession userSession, double x, double y)
        {
            var client = CreatClient();
            try
            {
                return client.CzyUprawnieniaPrzestrzenne(userSession, x, y);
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

        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        private static BrabedexUprawnieniaClient CreatClient()
        {
            return new BrabedexUprawnieniaClient();
        }
    }
}
