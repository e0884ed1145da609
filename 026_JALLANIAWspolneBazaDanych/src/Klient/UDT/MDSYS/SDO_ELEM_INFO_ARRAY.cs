/*
 * Client-side mapping of the MDSYS.SDO_ELEM_INFO_ARRAY collection, whose elements are decimals.
 * The factory attribute and TypeName both use NAZWA to tie the Oracle type name to this class.
 * SDO_GEOMETRY holds one instance as its SDO_ELEM_INFO attribute.
 */
using Oracle.DataAccess.Types;

namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	[OracleCustomTypeMapping( SDO_ELEM_INFO_ARRAY.NAZWA )]
	public class SDO_ELEM_INFO_ARRAY_Factory : OracleArrayTypeFactoryBase< SDO_ELEM_INFO_ARRAY, decimal > { }

	[System.Diagnostics.DebuggerDisplay( "Value.Length={_value.Length}" )]
	public class SDO_ELEM_INFO_ARRAY : OracleArrayTypeBase< SDO_ELEM_INFO_ARRAY, decimal >
	{
		public const string NAZWA = "MDSYS.SDO_ELEM_INFO_ARRAY";
		public override string TypeName { get { return NAZWA; } }
	}
}
