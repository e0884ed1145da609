/*
 * Object class codes with explicit values. The declaration order does not follow numeric order, so
 * code must rely on the numbers and not on positions.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
	public enum KlasaObiektu
	{
		DzialkaEwidencyjna = 12,
		Budynek = 14,
		LokalSamodzielny = 15,
		Dokument = 21,
		OsobaFizyczna = 4,
		Malzenstwo = 5,
		PodmiotGrupowy = 7,
		Instytucja = 6,
		ZarzadSpolkiWspolnotyGruntowej = 55
	}
}
