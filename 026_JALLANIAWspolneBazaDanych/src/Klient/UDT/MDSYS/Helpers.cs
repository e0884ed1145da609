/*
 * Builds the numeric SDO_GTYPE code as the dimension times 1000 plus the geometry type. For
 * example, DIM2D and POLYGON give 2 * 1000 + 3 = 2003.
 */
namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	public static class Helpers
	{
		public static decimal Get_SDO_GTYPE( SDO_DIMENSION dim, SDO_GTYPE type )
		{
			return ( decimal )( ( ( int )dim * 1000 ) + ( int )type );
		}
	}
}
