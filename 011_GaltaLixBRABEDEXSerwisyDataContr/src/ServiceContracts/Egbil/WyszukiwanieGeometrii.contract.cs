using System.ServiceModel;




using System.Collections.Generic;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using Pelrenor.Common.Spatial.Geometry;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    /// <summary>
    /// Geometry lookups return types from the Pelrenor spatial library, so clients must reference
    /// the same geometry assembly to deserialize them.
    /// </summary>
    [ServiceContract]
    public interface IWyszukiwanieGeometrii
    {
        /// <summary>
        /// Na podstawie gemetrii wyszukuje prostokat zakresu z obrebu dla ktorgo ten obiekt zostal zaewidencjonowany
        /// </summary>
        [OperationContract]
        PolygonGeometry PodajProstokatZakresuDlaObiektow(UserSession pUserSession, IList<long> pIdObiektowList);

        /// <summary>
        /// Na podstawie id obiektu (działka) oraz jego geometrii zwraca punkty nr stałych punktów granicznych
        /// </summary>
        [OperationContract]
        IList<Point> PodajPunktyObiektu(UserSession pUserSession, long pIdObiektu);
    }
}
