/*
 * Sheet record that points to its precinct through IDOBREBU and holds a number, a description, a
 * label and a geometry.
 */
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBArkuszEwidencyjny : IEGBOgolnyObiekt
	{
		long IDOBREBU { get; }
		string NRARKUSZA { get; }
		string OPISARKUSZA { get; }
		string ETYKIETA { get; }
		SDO_GEOMETRY GEOMETRIA_2000 { get; }
	}
}
