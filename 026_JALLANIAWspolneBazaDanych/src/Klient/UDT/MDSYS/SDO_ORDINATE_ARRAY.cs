/*
 * Client-side mapping of the MDSYS.SDO_ORDINATE_ARRAY collection, whose elements are decimals. The
 * factory attribute and TypeName both read NAZWA, so changing the constant changes both the
 * registration and the reported name. SDO_GEOMETRY carries this array as SDO_ORDINATES.
 */
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	[OracleCustomTypeMapping( SDO_ORDINATE_ARRAY.NAZWA )]
	public class SDO_ORDINATE_ARRAY_Factory : OracleArrayTypeFactoryBase< SDO_ORDINATE_ARRAY, decimal > { }

	[System.Diagnostics.DebuggerDisplay( "Value.Length={_value.Length}" )]
	public class SDO_ORDINATE_ARRAY : OracleArrayTypeBase< SDO_ORDINATE_ARRAY, decimal >
	{
		public const string NAZWA = "MDSYS.SDO_ORDINATE_ARRAY";
		public override string TypeName { get { return NAZWA; } }
	}
}
