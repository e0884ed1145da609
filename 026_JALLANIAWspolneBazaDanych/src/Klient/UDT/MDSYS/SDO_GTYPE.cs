/*
 * Geometry type codes for the last digit of SDO_GTYPE. LINE and CURVE are aliases for 2, and
 * MULTILINE and MULTICURVE are aliases for 6.
 */
namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	public enum SDO_GTYPE
	{
		UNKNOWN_GEOMETRY = 0,
		POINT = 1,
		LINE = 2,
		CURVE = 2,
		POLYGON = 3,
		COLLECTION = 4,
		MULTIPOINT = 5,
		MULTILINE = 6,
		MULTICURVE = 6,
		MULTIPOLYGON = 7
	};
}
