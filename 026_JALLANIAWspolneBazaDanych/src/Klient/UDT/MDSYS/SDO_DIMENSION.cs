/*
 * Number of coordinate dimensions, which Helpers.Get_SDO_GTYPE uses as the thousands digit.
 */
namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS
{
	public enum SDO_DIMENSION
	{
		DIM2D = 2,
		DIM3D = 3
	};
}
