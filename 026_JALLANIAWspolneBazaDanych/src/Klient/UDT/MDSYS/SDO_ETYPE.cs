/*
 * Element type codes. The polygon values separate exterior (1003, 1005) from interior (2003, 2005)
 * entries.
 */
namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	public enum SDO_ETYPE
	{
		UNKNOWN = 0,
		POINT = 1,
		POLYLINE = 2,
		POLYGON_EXT = 1003,
		POLYGON_INT = 2003,
		MULTIPOLYLINE = 4,
		MULTIPOLYGON_EXT = 1005,
		MULTIPOLYGON_INT = 2005
	};
}
