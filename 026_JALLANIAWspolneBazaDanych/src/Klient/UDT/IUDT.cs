/*
 * Common contract for database user-defined type wrappers: each one reports the Oracle type name
 * it maps to.
 */
namespace JALLANIA.Wspolne.BazaDanych.Klient.UDT
{
	public interface IUDT
	{
		string TypeName { get; }
	}
}
