/*
 * Holds a flat list of any geometries, created empty by the constructor, and Clone deep-copies it
 * member by member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelrenor.Common.Spatial.Geometry
{
	[DataContract]
	public class GeometryCollection : Geometry
	{
		#region Properties

		[DataMember]
		public List<Geometry> Geometries { get; set; }

		#endregion

		#region Methods

        public override object Clone()
		{
			GeometryCollection newCollection = new GeometryCollection();

			// Each element's own Clone decides how deep its copy goes; a null element throws here.
			foreach( Geometry g in Geometries )
			{
				newCollection.Geometries.Add((Geometry)g.Clone());
			}

			return newCollection;
		}

		#endregion

		#region Constructors

		public GeometryCollection() : base( EGeometryType.GeometryCollection )
		{
			Geometries = new List<Geometry>();
		}

		#endregion
	}
}
