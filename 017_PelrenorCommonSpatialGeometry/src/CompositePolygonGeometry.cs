/*
 * Groups geometries into one composite polygon; the list starts empty, and Clone copies each
 * member through its own Clone, so nested composites are copied to any depth.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public class CompositePolygonGeometry : Geometry
    {
        public CompositePolygonGeometry() : base(EGeometryType.CompositePolygonGeometry)
        {
            Geometries = new List<Geometry>();
        }

        [DataMember]
        public List<Geometry> Geometries { get; set; }

        public override object Clone()
        {
            var newComponent = new CompositePolygonGeometry();
            // Appends to the list the constructor made, keeping order; a null member throws.
            Geometries.ForEach(p => newComponent.Geometries.Add((Geometry) p.Clone()));

            return newComponent;
        }
    }
}
