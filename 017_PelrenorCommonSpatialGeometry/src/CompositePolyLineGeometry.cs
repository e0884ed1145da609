/*
 * Groups geometries into one composite polyline; the list starts empty, and Clone copies each
 * member through its own Clone, so nested composites are copied to any depth.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public class CompositePolylineGeometry : Geometry
    {
        public CompositePolylineGeometry() : base(EGeometryType.CompositePolylineGeometry)
        {
            Geometries = new List<Geometry>();
        }

        [DataMember]
        public List<Geometry> Geometries { get; set; }

        public override object Clone()
        {
            var newComposite = new CompositePolylineGeometry();
            // Appends to the list the constructor made, keeping order; a null member throws.
            Geometries.ForEach(p => newComposite.Geometries.Add((Geometry) p.Clone()));

            return newComposite;
        }
    }
}
