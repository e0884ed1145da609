/*
 * System categories with explicit codes. INNE uses 99, which leaves a gap after 6.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki
{
	public enum TypSystemu
	{
		JALLANIA = 1,
		NKW = 2,
		SRP = 3,
		REGON = 4,
		TERYT = 5,
		EGiB = 6,
		INNE = 99
	};
}
