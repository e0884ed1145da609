/*
 * System record keyed by both ID and KOD, with a TypSystemu category.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki
{
	public interface ISystem : IObiekt_ID, IObiekt_KOD
	{
		TypSystemu Typ { get; }
	}
}
