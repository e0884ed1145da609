/*
 * Holds an ordered list of Points, empty at construction, and Clone copies each point into the new
 * instance's list in the same order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
	[DataContract]
	public class PolyLineGeometry : Geometry
	{
		#region Properties

		[DataMember]
		public List<Point> Points { get; set; }

		#endregion
	
		#region Methods

        public override object Clone()
		{
			PolyLineGeometry polyLine = new PolyLineGeometry();

			// A null entry in Points makes this loop throw.
			foreach( Point p in this.Points )
                polyLine.Points.Add((Point)p.Clone());

            return polyLine;
		}

		#endregion

		#region Constructors

		public PolyLineGeometry() : base( EGeometryType.PolylineGeometry )
		{
			Points = new List<Point>();
		}

		#endregion
	}
}
