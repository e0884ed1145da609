/*
 * Pairs an origin Point with an orientation Vector, both zeroed at construction, and Clone copies
 * both so the copy shares neither object.
 */
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
	[DataContract]
	public class OrientedPointGeometry : Geometry
	{
		#region Properties

		[DataMember]
		public Point Origin { get; set; }

		[DataMember]
		public Vector Orientation { get; set; }

		#endregion

		#region Methods

        public override object Clone()
		{
			OrientedPointGeometry p = new OrientedPointGeometry();

			// Both members must be non-null here, or Clone throws.
			p.Origin = (Point)this.Origin.Clone();
			p.Orientation = (Vector)this.Orientation.Clone();

			return p;
		}

		#endregion

		#region Constructors

		public OrientedPointGeometry() : base( EGeometryType.OrientedPointGeometry )
		{
			Origin = new Point();
			Orientation = new Vector();
		}

		#endregion
	}
}
