/*
 * Interpretation codes whose meaning depends on the element type. Several names share a value; for
 * example, POINT_POINT, POLYLINE_SEGMENT and POLYGON_SEGMENT are all 1.
 */
namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	public enum SDO_INTERPRETATION
	{
		POINT_POINT = 1,
		POINT_ORIENTATION = 0,
		POLYLINE_SEGMENT = 1,
		POLYLINE_CURVE = 2,
		POLYGON_SEGMENT = 1,
		POLYGON_CURVE = 2,
		POLYGON_RECT = 3,
		POLYGON_RING = 4
	}
}
