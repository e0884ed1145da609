/*
 * Wraps a single Point as a Geometry, starting at (0,0,0), and Clone copies that Point so edits to
 * the copy's origin leave this one unchanged.
 */
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
	[DataContract]
	public class PointGeometry : Geometry
	{
		#region Properties

		[DataMember]
		public Point Origin { get; set; }

		#endregion
	
		#region Methods

        public override object Clone()
		{
			return new PointGeometry() { Origin = (Point)this.Origin.Clone() };
		}

		#endregion
	
		#region Constructors

		public PointGeometry() : base( EGeometryType.PointGeometry )
		{
			Origin = new Point();
		}

		#endregion
	}
}
