/*
 * Wraps the EGBIL geometry-search client so callers get geometry for stored objects without
 * handling the channel themselves. PodajProstokatZakresuDlaObiektow sends a list of object ids and
 * returns one polygon, while PodajPunktyObiektu returns the points for a single object id. Each
 * method creates its own client and writes a debug entry naming the operation. It lets LogError
 * record any exception before rethrowing it, and closes the client in finally.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class BrabedexAdminEgbilWyszukiwanieGeometrii : IWyszukiwanieGeometrii
    {
        readonly Logger Log;

        public BrabedexAdminEgbilWyszukiwanieGeometrii()
        {
            Log = new Logger(GetType());
        }
        private static BrabedexAdminEgbilWyszukiwanieGeometriiClient CreatClient()
        {
            return new BrabedexAdminEgbilWyszukiwanieGeometriiClient();
        }

        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        public PolygonGeometry PodajProstokatZakresuDlaObiektow(UserSession pUserSession, IList<long> pIdObiektowList)
        {
            var client = CreatClient();
            try
            {
                Log.Instance.Debug("PodajProstokatZakresuDlaObiektow");
                // The id list goes to the service as given, and this wrapper does no checking for
                // null or empty lists.
                return client.PodajProstokatZakresuDlaObiektow(pUserSession, pIdObiektowList);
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

        public IList<Point> PodajPunktyObiektu(UserSession pUserSession, long pIdObiektu)
        {
            var client = CreatClient();
            try
            {
                Log.Instance.Debug("PodajPunktyObiektu");
                return client.PodajPunktyObiektu(pUserSession, pIdObiektu);
            }
            catch (Exception exception)
            {
                // LogError records the exception, and the throw that follows re-raises it
                // unchanged to the caller.
                LogError(exception);
                throw;
            }
            finally
            {
                client?.Close();
            }
        }
    }
}
