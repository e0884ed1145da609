/*
 * Proxy for the geometry lookup service, returning spatial types from the shared geometry library
 * straight from the channel.
 */
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// Endpoint settings come from the configuration entry BasicHttpBinding_IWyszukiwanieGeometrii.
    /// </summary>
    public class BrabedexAdminEgbilWyszukiwanieGeometriiClient : WcfClientBase<IWyszukiwanieGeometrii>, IWyszukiwanieGeometrii
    {
        public const string ServiceRelativeAddress = "Egbil/WyszukiwanieGeometrii.svc";

        public BrabedexAdminEgbilWyszukiwanieGeometriiClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// One string is a relative address; the base URL still comes from the application setting.
        /// </summary>
        public BrabedexAdminEgbilWyszukiwanieGeometriiClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        public BrabedexAdminEgbilWyszukiwanieGeometriiClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) { }

        /// <summary>
        /// Takes many object ids and returns a single PolygonGeometry for them from the service.
        /// </summary>
        public PolygonGeometry PodajProstokatZakresuDlaObiektow(UserSession pUserSession, IList<long> pIdObiektowList)
        {
            return Channel.PodajProstokatZakresuDlaObiektow(pUserSession, pIdObiektowList);
        }

        /// <summary>
        /// Takes one object id and returns the service's point list for it.
        /// </summary>
        public IList<Point> PodajPunktyObiektu(UserSession pUserSession, long pIdObiektu)
        {
            return Channel.PodajPunktyObiektu(pUserSession, pIdObiektu);
        }
    }
}
