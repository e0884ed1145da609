/*
 * Building block record referencing its building and block kind. It holds the lowest and highest
 * storey numbers, a label and a geometry.
 */
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBBlokBudynku : IEGBOgolnyObiekt
	{
		long IDBUDYNKU { get; }
		long IDRODZAJUBLOKUBUD { get; }
		string OZNACZENIE_BLOKU { get; }
		long NR_NAJNIZSZEJ_KOND { get; }
		long NR_NAJWYZSZEJ_KOND { get; }
		string ETYKIETA { get; }
		SDO_GEOMETRY GEOMETRIA_2000 { get; }
	}
}
