/*
 * Gives each Geometry subclass a type code, which its constructor passes to the base class and
 * which is serialized with the object.
 */
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public enum EGeometryType
    {
        /// <summary>
        /// Numbering starts at 1, so the enum's default value 0 matches no member.
        /// </summary>
        [EnumMember]
        PolygonGeometry = 1,
        [EnumMember]
        OrientedPointGeometry = 2,
        [EnumMember]
        PointGeometry = 3,
        [EnumMember]
        TextPointGeometry = 4,
        [EnumMember]
        BoundaryGeometry = 5,
        [EnumMember]
        GeometryCollection = 6,
        [EnumMember]
        PolylineGeometry = 7,
        [EnumMember]
        ArcGeometry = 8,
        [EnumMember]
        CompositePolygonGeometry = 9,
        [EnumMember]
        CompositePolylineGeometry = 10,
        [EnumMember]
        RectangleGeometry = 11
    }
}
