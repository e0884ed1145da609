/*
 * Write context that adds a set of DataTable objects keyed by string.
 */
using System.Collections.Generic;
using System.Data;

namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	public interface IKontekstZapisu : IKontekst
	{
		IDictionary< string, DataTable > Tabele { get; }
	}
}
