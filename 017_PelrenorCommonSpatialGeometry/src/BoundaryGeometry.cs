/*
 * Holds one exterior geometry and a list of holes, starting as an empty PolygonGeometry and an
 * empty list, and Clone deep-copies both.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public class BoundaryGeometry : Geometry
    {
        public BoundaryGeometry() : base(EGeometryType.BoundaryGeometry)
        {
            Exterior = new PolygonGeometry();
            Holes = new List<Geometry>();
        }

        [DataMember]
        public Geometry Exterior { get; set; }

        [DataMember]
        public List<Geometry> Holes { get; set; }

        public override object Clone()
        {
            // Exterior.Clone is virtual, so the copy keeps the exterior's runtime type even when
            // it is not a polygon; the cloned holes go into the list the constructor created, in
            // their original order.
            var newBoundary = new BoundaryGeometry {Exterior = (Geometry) Exterior.Clone()};
            Holes.ForEach(p => newBoundary.Holes.Add((Geometry) p.Clone()));

            return newBoundary;
        }
    }
}
