/*
 * Process object that pairs a building ID with a usage function ID.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBFunkcjaBudynku : IObiektProcesu
	{
		long IDBUDYNKU { get; }
		long IDFUNUZYTBUD { get; }
	}
}
