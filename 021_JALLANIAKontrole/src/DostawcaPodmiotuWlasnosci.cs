/*
 * Derives a status for each row of a table from related subject tables. Each call to
 * DodajTabeleZPodmiotami registers one more lookup from a foreign-key attribute to a table's
 * idObiektu column. DajStatusPodmiotu asks those lookups in registration order and takes the
 * status of the first related row flagged as current. DodajStatusPodmiotu applies this to every
 * row of a copy of the input table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JALLANIA.Kontrole.PolaczeniaTabel;

namespace JALLANIA.Kontrole
{
	public class DostawcaPodmiotuWlasnosci
	{
		private readonly string _przedrostekPodmiotu;
		/// <summary>
		/// Registration order is lookup priority: an earlier table that yields a current related
		/// row hides every later one.
		/// </summary>
		private readonly List<DostawcaDanychZTabeliPowiazanej> _dostawcyDanychZTabelPowiazanych
			= new List<DostawcaDanychZTabeliPowiazanej>();
		
		public DostawcaPodmiotuWlasnosci(string przedrostekPodmiotu)
		{
			_przedrostekPodmiotu = przedrostekPodmiotu;
		}

		public string PrzedrostekPodmiotu
		{
			get { return _przedrostekPodmiotu; }
		}

		public DataTable DodajStatusPodmiotu(DataTable tabela)
		{
			// Copy keeps the caller's table unchanged, so the extra column exists only in the
			// returned table.
			DataTable klon = tabela.Copy();
			string nazwaKolumny = string.Format("{0}.{1}", _przedrostekPodmiotu, "status");
			// Named "<prefix>.status", so a prefix of "wlasciciel" gives "wlasciciel.status"; if
			// the table already has that column, Add throws.
			klon.Columns.Add(nazwaKolumny, typeof (string));

			foreach (DataRow wiersz in klon.Rows)
				wiersz[nazwaKolumny] = DajStatusPodmiotu(wiersz);

			return klon;
		}

		public string DajStatusPodmiotu(DataRow wiersz)
		{
			foreach (DostawcaDanychZTabeliPowiazanej dostawca in _dostawcyDanychZTabelPowiazanych)
			{
				IEnumerable<WierszTabeliPowiazanej> wiersze = dostawca.DajWierszeTabeliPowiazanej(wiersz);
				// Only related rows marked CzyZnalezionoAktualny count; other matches from the
				// same lookup are skipped.
				WierszTabeliPowiazanej wierszTabeliPowiazanej = wiersze.FirstOrDefault(b => b.CzyZnalezionoAktualny);
				if (wierszTabeliPowiazanej != null)
				{
					object status = wierszTabeliPowiazanej.Wiersz["status"];
					// DBNull becomes null, so a null result can mean either no current related row
					// or an empty status.
					return status is System.DBNull ? null : (string) status;
				}
			}

			return null;
		}

		public void DodajTabeleZPodmiotami(string nazwaAtrybutuZKluczemObcym, DataTable tabelaZPodmiotami)
		{
			DostawcaDanychZTabeliPowiazanej dostawca = new DostawcaDanychZTabeliPowiazanej(
				new[] {nazwaAtrybutuZKluczemObcym}, tabelaZPodmiotami, new[] {"idObiektu"}, null, null);
			_dostawcyDanychZTabelPowiazanych.Add(dostawca);
		}
	}
}
