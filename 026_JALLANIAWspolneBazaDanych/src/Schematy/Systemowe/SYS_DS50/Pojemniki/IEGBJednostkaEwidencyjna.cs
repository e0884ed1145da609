/*
 * Unit record with a code, a name, a label and a plain SDO_GEOMETRY.
 */
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBJednostkaEwidencyjna : IEGBOgolnyObiekt
	{
		string KODJEDN { get; }
		string NAZWAJEDN { get; }
		string ETYKIETA { get; }
		SDO_GEOMETRY GEOMETRIA_2000 { get; }
	}
}
