/*
 * Base for the shape classes: each subclass passes its EGeometryType to the internal constructor
 * and implements Clone as a deep copy. The KnownType list lets DataContractSerializer write and
 * read the listed types, Point and Vector included, wherever a member is declared only as
 * Geometry.
 */
using System;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    [KnownType(typeof(OrientedPointGeometry))]
    [KnownType(typeof(Point))]
    [KnownType(typeof(PointGeometry))]
    [KnownType(typeof(PolygonGeometry))]
    [KnownType(typeof(PolyLineGeometry))]
    [KnownType(typeof(TextPointGeometry))]
    [KnownType(typeof(Vector))]
    [KnownType(typeof(CompositePolygonGeometry))]
    [KnownType(typeof(ArcGeometry))]
    [KnownType(typeof(CompositePolylineGeometry))]
    [KnownType(typeof(BoundaryGeometry))]
    [KnownType(typeof(GeometryCollection))]
    public abstract class Geometry : ICloneable
    {
        #region Properties

        [DataMember]
        public EGeometryType GeometryType { get; set; }

        #endregion

        #region Methods

        public abstract object Clone();

        #endregion

        #region Constructors

        /// <summary>
        /// Being internal, this constructor lets only types in this assembly derive from Geometry.
        /// </summary>
        internal Geometry(EGeometryType pGeometryType)
        {
            GeometryType = pGeometryType;
        }

        #endregion
    }
}
