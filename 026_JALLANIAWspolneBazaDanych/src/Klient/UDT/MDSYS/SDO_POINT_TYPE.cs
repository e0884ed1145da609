/*
 * Maps the Oracle spatial point object to three nullable decimals and back, through the two
 * overrides the base class calls with a Context. Both overrides use the same enum indexes, so
 * reading and writing stay symmetric, and a missing coordinate stays null.
 */
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	/// <summary>
	/// MDSYS.SDO_POINT_TYPE: punkt (X, Y, Z) w SDO_GEOMETRY.SDO_POINT; atrybuty według pozycji.
	/// </summary>
	public class SDO_POINT_TYPE : OracleCustomTypeBase< SDO_POINT_TYPE >
	{
		/// <summary>
		/// Indexes 0 to 2 follow the attribute order X, Y, Z; changing a number would make both
		/// directions read and write the wrong coordinate.
		/// </summary>
		private enum OracleObjectColumns
		{
			X = 0,
			Y = 1,
			Z = 2,
		};

		public const string NAZWA = "MDSYS.SDO_POINT_TYPE";

		public override string TypeName => NAZWA;

		[OracleObjectMapping( "X" )]
		public decimal? X { get; set; }

		[OracleObjectMapping( "Y" )]
		public decimal? Y { get; set; }

		[OracleObjectMapping( "Z" )]
		public decimal? Z { get; set; }

		protected override void MapFromCustomObject( Context ctx )
		{
			ctx.SetValue( ( int )OracleObjectColumns.X, X );
			ctx.SetValue( ( int )OracleObjectColumns.Y, Y );
			ctx.SetValue( ( int )OracleObjectColumns.Z, Z );
		}

		protected override void MapToCustomObject( Context ctx )
		{
			X = ctx.GetValue< decimal? >( ( int )OracleObjectColumns.X );
			Y = ctx.GetValue< decimal? >( ( int )OracleObjectColumns.Y );
			Z = ctx.GetValue< decimal? >( ( int )OracleObjectColumns.Z );
		}
	}
}
