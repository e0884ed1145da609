/*
 * Joins a data table to its named parent table in the data set, using the SchematEgb naming rules.
 * With no parent name, the table is returned unchanged. The join matches the parent's idObiektu to
 * the child's "<parent>_idObiektu". It accepts all matches, not only current ones, and searches no
 * external data.
 */
using System.Collections.Generic;
using System.Data;

namespace JALLANIA.Kontrole.PolaczeniaTabel
{
	public class WladcaPolaczen
	{		
		public DataSet ZbiorDanych { get; private set; }
		public DataTable TabelaDanych { get; private set; }
		public string NazwaTabeliRodzica { get; private set; }

		public WladcaPolaczen(DataSet zbiorDanych, DataTable tabelaDanych, string nazwaTabeliRodzica)
		{
			ZbiorDanych = zbiorDanych;
			TabelaDanych = tabelaDanych;
			NazwaTabeliRodzica = nazwaTabeliRodzica;
		}

		public DataTable Polacz()
		{
			if (string.IsNullOrEmpty(NazwaTabeliRodzica))
			{
				return TabelaDanych;
			}
			var dostepneKluczeGlowneRodzica = new List<string> { SchematEgb.NazwaAtrybutuZKluczemGlownym };
			// For parent "Budynek" the child key column is "Budynek_idObiektu".
			var dostepneKluczeObceDziecka = new List<string> { string.Format("{0}{1}", NazwaTabeliRodzica, SchematEgb.PrzyrostekNazwyAtrybutuZKluczemObcym) };
			// The parent must be in ZbiorDanych; otherwise the indexer yields null and the next
			// line throws.
			DataTable tabelaRodzica = ZbiorDanych.Tables[NazwaTabeliRodzica];
			// When the parent is versioned, the version start is added to both keys, so a match
			// also needs an equal startWersjaObiekt.
			if (tabelaRodzica.Columns.Contains(SchematEgb.NazwaAtrybutuZDataPoczatkuWersji))
			{
				dostepneKluczeGlowneRodzica.Add(SchematEgb.NazwaAtrybutuZDataPoczatkuWersji);
				dostepneKluczeObceDziecka.Add(SchematEgb.NazwaAtrybutuZDataPoczatkuWersji);
			}
			var menadzerPolaczenTabel = new MenadzerPolaczenTabel(tabelaRodzica, TabelaDanych, dostepneKluczeGlowneRodzica, dostepneKluczeObceDziecka) 
				{
					CzySzukacTylkoDanychAktualnych = false,
					CzySzukacDanychZewnetrznych = false
				};
			DataTable wynik = menadzerPolaczenTabel.PolaczTable();
			return wynik;
		}
	}
}
