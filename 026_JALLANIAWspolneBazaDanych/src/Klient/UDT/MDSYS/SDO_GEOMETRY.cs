/*
 * Maps the Oracle MDSYS.SDO_GEOMETRY object to a .NET class with five attributes: type code, SRID,
 * point, element info array and ordinate array. ODP.NET finds SDO_GEOMETRY_Factory through the
 * type-name attribute. Conversion runs through the two Map overrides, which address attributes by
 * position via OracleObjectColumns rather than by the names in the property attributes. The nested
 * values are themselves mapped types from this namespace.
 */
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	[OracleCustomTypeMapping( SDO_GEOMETRY.NAZWA )]
	public class SDO_GEOMETRY_Factory : OracleCustomTypeFactoryBase< SDO_GEOMETRY > { }

	[System.Diagnostics.DebuggerDisplay( "GTYPE={_SDO_GTYPE},SRID={_SDO_SRID},POINT={_SDO_POINT},ELEM_INFO={_SDO_ELEM_INFO},ORDINATES={_SDO_ORDINATES}" )]
	public class SDO_GEOMETRY : OracleCustomTypeBase< SDO_GEOMETRY >
	{
		/// <summary>
		/// Positions of the attributes in the Oracle object type, in its declaration order. The
		/// index-based SetValue and GetValue calls depend on these numbers, so reordering or
		/// renumbering them would read and write the wrong attribute.
		/// </summary>
		private enum OracleObjectColumns
		{
			SDO_GTYPE = 0,
			SDO_SRID = 1,
			SDO_POINT = 2,
			SDO_ELEM_INFO = 3,
			SDO_ORDINATES = 4,
		};

		public const string NAZWA = "MDSYS.SDO_GEOMETRY";

		private decimal? _SDO_GTYPE;
		private decimal? _SDO_SRID;
		private SDO_POINT_TYPE _SDO_POINT;
		private SDO_ELEM_INFO_ARRAY _SDO_ELEM_INFO;
		private SDO_ORDINATE_ARRAY _SDO_ORDINATES;

		public override string TypeName => NAZWA;

        /// <summary>
        /// Encoded geometry type. Helpers.Get_SDO_GTYPE produces values such as 2003 for a
        /// two-dimensional polygon.
        /// </summary>
        [OracleObjectMapping( "SDO_GTYPE" )]
		public decimal? SDO_GTYPE { get => _SDO_GTYPE; set => _SDO_GTYPE = value; }

		[OracleObjectMapping( "SDO_SRID" )]
		public decimal? SDO_SRID { get => _SDO_SRID; set => _SDO_SRID = value; }

		[OracleObjectMapping( "SDO_POINT" )]
		public SDO_POINT_TYPE SDO_POINT { get => _SDO_POINT; set => _SDO_POINT = value; }

		[OracleObjectMapping( "SDO_ELEM_INFO" )]
		public SDO_ELEM_INFO_ARRAY SDO_ELEM_INFO { get => _SDO_ELEM_INFO; set => _SDO_ELEM_INFO = value; }

		[OracleObjectMapping( "SDO_ORDINATES" )]
		public SDO_ORDINATE_ARRAY SDO_ORDINATES { get => _SDO_ORDINATES; set => _SDO_ORDINATES = value; }

		/// <summary>
		/// Writes each property into the Oracle object before it is sent. Context.SetValue skips
		/// null properties, so those attributes are left unwritten.
		/// </summary>
		protected override void MapFromCustomObject( Context ctx )
		{
			ctx.SetValue( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_GTYPE, SDO_GTYPE );
			ctx.SetValue( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_SRID, SDO_SRID );
			ctx.SetValue( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_POINT, SDO_POINT );
			ctx.SetValue( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_ELEM_INFO, SDO_ELEM_INFO );
			ctx.SetValue( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_ORDINATES, SDO_ORDINATES );
		}

		/// <summary>
		/// Reads each attribute back. A database NULL becomes a null property instead of failing
		/// the cast.
		/// </summary>
		protected override void MapToCustomObject( Context ctx )
		{
			SDO_GTYPE = ctx.GetValue< decimal? >( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_GTYPE );
			SDO_SRID = ctx.GetValue< decimal? >( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_SRID );
			SDO_POINT = ctx.GetValue< SDO_POINT_TYPE >( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_POINT );
			SDO_ELEM_INFO = ctx.GetValue< SDO_ELEM_INFO_ARRAY >( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_ELEM_INFO );
			SDO_ORDINATES = ctx.GetValue< SDO_ORDINATE_ARRAY >( ( int )SDO_GEOMETRY.OracleObjectColumns.SDO_ORDINATES );
		}
	}
}
