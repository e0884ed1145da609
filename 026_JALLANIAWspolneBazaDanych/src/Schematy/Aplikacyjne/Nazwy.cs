/*
 * Application schema identifiers with implicit values 0 and 1.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Aplikacyjne
{
	public enum Nazwy
	{
		APL_BROKER,
		APL_REPOZYTORIUM
	}
}
