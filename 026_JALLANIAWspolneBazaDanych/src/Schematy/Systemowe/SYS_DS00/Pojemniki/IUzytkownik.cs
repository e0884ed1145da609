/*
 * User record keyed by ID and KOD, linked to its ISystem and carrying a TypUzytkownika.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki
{
	public interface IUzytkownik : IObiekt_ID, IObiekt_KOD
	{
		ISystem System { get; }
		TypUzytkownika Typ { get; }
	}
}
