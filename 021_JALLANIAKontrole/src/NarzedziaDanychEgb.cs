/*
 * Filters a versioned table by life-cycle state, using its koniecWersjaObiekt (end of version)
 * column. Rows are grouped by lokalnyId and przestrzenNazw. In each group, the version with the
 * latest end, or with no end, counts as current, and the next one counts as historical. Open rows
 * are current, changed objects have both versions, added ones are open with no earlier version,
 * and removed ones are closed with no earlier version. The result is a new table with the same
 * schema, widened with "hist." columns for changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JALLANIA.Kontrole
{
	public static class NarzedziaDanychEgb
	{
        public const string PrzedrostekNazwKolumnObiektuHistorycznego = "hist.";
        private const string Dkw = "koniecWersjaObiekt";

		public static DataTable FiltrujNaPodstawieCykluZycia(DataTable tabela, FiltrNaPodstawieCykluZycia filtr)
		{
			// Tables without the end-version column are not versioned, so they are returned as the
			// same instance, unfiltered.
			if (!tabela.Columns.Contains(Dkw))
				return tabela;

			if (filtr == FiltrNaPodstawieCykluZycia.Wszystkie)
				return tabela;

			// Clone copies only the schema, so a filter value not handled by the switch gives an
			// empty table.
			DataTable klon = tabela.Clone();

			switch (filtr)
			{
				case FiltrNaPodstawieCykluZycia.Aktualne:
					DodajAktualne(tabela, klon);
					break;

				case FiltrNaPodstawieCykluZycia.Zmienione:
					DodajZmienione(tabela, klon);
					break;

				case FiltrNaPodstawieCykluZycia.Dodane:
					DodajDodane(tabela, klon);
					break;

				case FiltrNaPodstawieCykluZycia.Usuniete:
					DodajUsuniete(tabela, klon);
					break;
			}

			return klon;
		}

		private static void DodajAktualne(DataTable tabela, DataTable klon)
		{
			foreach (DataRow wiersz in tabela.Rows)
			{
				if (wiersz[Dkw] is DBNull)
					klon.ImportRow(wiersz);
			}
		}

		private static void DodajZmienione(DataTable tabela, DataTable klon)
		{
			// dodajemy do klona kolumny z tabeli oryginalnej
			foreach (DataColumn kolumna in tabela.Columns)
				klon.Columns.Add(PrzedrostekNazwKolumnObiektuHistorycznego + kolumna.ColumnName, kolumna.DataType);

			// dodajemy wiersze zmienione, czyli takie, dla których mamy obydwie wersje, realną i historyczną
			IEnumerable<ElementSlownika> wierszeObydwu = UtworzSlownikWierszy(tabela).Values.Where(b => b.Aktualny != null && b.Historyczny != null);
			foreach (ElementSlownika element in wierszeObydwu)
			{
				DataRow wiersz = klon.NewRow();
				foreach (DataColumn kolumna in tabela.Columns)
				{
					wiersz[kolumna.ColumnName] = element.Aktualny[kolumna.ColumnName];
					wiersz[PrzedrostekNazwKolumnObiektuHistorycznego + kolumna.ColumnName] = element.Historyczny[kolumna.ColumnName];
				}
				klon.Rows.Add(wiersz);
			}
		}

		private static void DodajDodane(DataTable tabela, DataTable klon)
		{
			// Only the newest version of each object is tested; a group with two versions never
			// counts as added.
			IEnumerable<ElementSlownika> wierszeDodane = UtworzSlownikWierszy(tabela).Values.Where(b => b.Aktualny[Dkw] is DBNull && b.Historyczny == null);
			foreach (ElementSlownika element in wierszeDodane)
				klon.ImportRow(element.Aktualny);
		}

		private static void DodajUsuniete(DataTable tabela, DataTable klon)
		{
			// A closed newest version with no older one counts as removed.
			IEnumerable<ElementSlownika> wierszeUsuniete = UtworzSlownikWierszy(tabela).Values.Where(b => !(b.Aktualny[Dkw] is DBNull) && b.Historyczny == null);
			foreach (ElementSlownika element in wierszeUsuniete)
				klon.ImportRow(element.Aktualny);
		}

		/// <summary>
		/// Keeps at most two versions per object, the most current and the next. Older ones are
		/// dropped. For versions closing at t1 &lt; t2 plus one open version, read in the order t1,
		/// open, t2: t1 becomes current, the open row pushes it to historical, and t2 then replaces
		/// t1 as historical.
		/// </summary>
		private static Dictionary<Klucz, ElementSlownika> UtworzSlownikWierszy(DataTable tabela)
		{
			Dictionary<Klucz, ElementSlownika> slownik = new Dictionary<Klucz, ElementSlownika>();
			foreach (DataRow wiersz in tabela.Rows)
			{
				Klucz klucz = new Klucz(wiersz);
				ElementSlownika element;

				if (!slownik.TryGetValue(klucz, out element))
					element = slownik[klucz] = new ElementSlownika();

				if (CzyBardziejAktualny(wiersz, element.Aktualny))
				{
					// The displaced current row becomes historical, so it is never lost on the
					// first comparison.
					element.Historyczny = element.Aktualny;
					element.Aktualny = wiersz;
				}
				else if (CzyBardziejAktualny(wiersz, element.Historyczny))
				{
					element.Historyczny = wiersz;
				}
			}
			return slownik;
		}

		/// <summary>
		/// A missing second row, or an open first row, wins at once, even when both are open. Equal
		/// end times also go to the first row, so the row read later wins ties.
		/// </summary>
		private static bool CzyBardziejAktualny(DataRow wiersz1, DataRow wiersz2)
		{
			if (wiersz2 == null)
				return true;

			if (wiersz1[Dkw] is DBNull)
				return true;

			if (wiersz2[Dkw] is DBNull)
				return false;

			DateTime k1 = (DateTime) wiersz1[Dkw];
			DateTime k2 = (DateTime) wiersz2[Dkw];
			return k1.CompareTo(k2) >= 0;
		}

		private class ElementSlownika
		{
			public DataRow Historyczny;
			public DataRow Aktualny;
		}

		private class Klucz
		{
			public Klucz(DataRow wiersz)
			{
				// Both key columns are cast to string, so a DBNull here throws
				// InvalidCastException.
				LokalnyId = (string)wiersz["lokalnyId"];
				PrzestrzenNazw = (string)wiersz["przestrzenNazw"];
			}

			public string LokalnyId { get; private set; }
			public string PrzestrzenNazw { get; private set; }

			public override bool Equals(object obj)
			{
				if (ReferenceEquals(this, obj))
					return true;

				Klucz drugiKlucz = obj as Klucz;
				// Equality is ordinal and case-sensitive, unlike the name mapping elsewhere.
				return drugiKlucz != null
					&& LokalnyId.Equals(drugiKlucz.LokalnyId)
					&& PrzestrzenNazw.Equals(drugiKlucz.PrzestrzenNazw);
			}

			public override int GetHashCode()
			{
				unchecked
				{
					// Combines both parts with the usual 17/23 scheme; unchecked lets the
					// multiplication wrap around instead of throwing.
					int hash = 17;
					hash = hash * 23 + LokalnyId.GetHashCode();
					hash = hash * 23 + PrzestrzenNazw.GetHashCode();
					return hash;
				}
			}
		}
	}
}
