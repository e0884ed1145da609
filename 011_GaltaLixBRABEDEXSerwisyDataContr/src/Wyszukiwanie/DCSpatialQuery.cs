/*
 * Query whose filter is a Geometry; QueryType is fixed to EQTSpatial, and its setter discards any
 * incoming value.
 */
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    [DataContract]
    public class DCSpatialQuery : DCQueryBase
    {
        #region Properties

        /// <summary>
        /// For this member to be sent, the Geometry type and whichever subtype is assigned must be
        /// known to the serializer.
        /// </summary>
        private Geometry _SpatialFilter;

        [DataMember]
        public Geometry SpatialFilter
        {
            get { return _SpatialFilter; }
            set { _SpatialFilter = value; }
        }


        public override EQueryType QueryType
        {
            get { return EQueryType.EQTSpatial ; }
            set { }
        }
        #endregion
    }
}
