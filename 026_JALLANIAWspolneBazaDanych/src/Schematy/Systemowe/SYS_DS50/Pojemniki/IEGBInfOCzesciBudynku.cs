/*
 * Process object describing part of a building. Unlike in IEGBBudynek, its demolition date is a
 * string wrapped in Nieokreslony.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBInfOCzesciBudynku : IObiektProcesu
	{
		long IDBUDYNKU { get; }
		string DATA_ODU { get; }
		string OZNACZENIE_CZ_BUD { get; }
		Nieokreslony< string > DATAROZBIORKI { get; }
		Nieokreslony< long? > IDPRZYCZYNAROZBIORKI { get; }
	}
}
