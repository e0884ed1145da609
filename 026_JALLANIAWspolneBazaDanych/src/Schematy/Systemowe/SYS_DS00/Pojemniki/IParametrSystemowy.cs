/*
 * System parameter keyed by KOD, with its value held as a string.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki
{
	public interface IParametrSystemowy  : IObiekt_KOD
	{
		string WARTOSC { get; }
	}
}
