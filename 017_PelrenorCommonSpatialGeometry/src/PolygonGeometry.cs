/*
 * Keeps a polygon as an ordered list of Points, empty at construction; Clone copies every point
 * into the new polygon's list, so the two share no Point.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
    [DataContract]
	public class PolygonGeometry : Geometry
	{
		#region Properties

		[DataMember]
		public List<Point> Points { get; set; }

		#endregion
		
		#region Methods

        public override object Clone()
		{
			PolygonGeometry polygon = new PolygonGeometry();

			// Order is kept as is; a null entry makes this loop throw.
			foreach( Point p in this.Points )
				polygon.Points.Add((Point)p.Clone());

			return polygon;
		}

		#endregion
		
		#region Constructors

		public PolygonGeometry() : base( EGeometryType.PolygonGeometry )
		{
			Points = new List<Point>();
		}

		#endregion
	}
}
