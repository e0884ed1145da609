/*
 * Institution record. NAZWA and IDSTATUSUPEW are plain, while the short name, REGON, NIP, register
 * name and register number are wrapped in Nieokreslony.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBInstytucja : IEGBOgolnyObiekt
	{
		long IDSTATUSUPEW { get; }
		Nieokreslony< string > SKROTNAZWY { get; }
		string NAZWA { get; }
		Nieokreslony< string > REGON { get; }
		Nieokreslony< string > NIP { get; }
		Nieokreslony< string > REJESTRNAZWA { get; }
		Nieokreslony< string > REJESTRNUMER { get; }
	}
}
