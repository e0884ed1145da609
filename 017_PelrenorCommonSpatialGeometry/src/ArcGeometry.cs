/*
 * Holds an arc as three Point values, start, mid and end, each created at (0,0,0) so none is null
 * after construction.
 */
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
    public class ArcGeometry : Geometry
    {
        public ArcGeometry() : base(EGeometryType.ArcGeometry)
        {
            StartPoint = new Point();
            MidPoint = new Point();
            EndPoint = new Point();
        }

        [DataMember]
        public Point StartPoint { get; set; }

        [DataMember]
        public Point MidPoint { get; set; }

        [DataMember]
        public Point EndPoint { get; set; }

        /// <summary>
        /// Clones each point so the copy shares no Point with this arc; the copy's GeometryType is
        /// set by its own constructor.
        /// </summary>
        public override object Clone()
        {
            return new ArcGeometry
            {
                StartPoint = (Point) StartPoint.Clone(),
                EndPoint = (Point) EndPoint.Clone(),
                MidPoint = (Point) MidPoint.Clone()
            };
        }
    }
}
