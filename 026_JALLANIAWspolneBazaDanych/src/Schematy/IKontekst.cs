/*
 * Exposes the connection context type nested in Polaczenie, which is imported here through using
 * static.
 */
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	public interface IKontekst
	{
		KontekstPolaczenia KontekstPolaczenia { get; }
	}
}
