/*
 * User type codes, stored as the explicit values 0 and 1.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki
{
	public enum TypUzytkownika
	{
		S = 0,
		A = 1
	};
}
