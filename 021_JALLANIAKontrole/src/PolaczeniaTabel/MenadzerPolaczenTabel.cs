/*
 * Left-joins each child row to at most one parent row, found by DostawcaDanychZTabeliPowiazanej.
 * The lookup uses the child's alternate key and the parent's primary key, optionally through an
 * intermediate table. The result holds all child columns, then all parent columns named
 * "table.column". A child row with no accepted parent is copied with the parent columns left
 * empty. Both lookup flags default to true and can be changed before PolaczTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JALLANIA.Kontrole.PolaczeniaTabel
{
	public class MenadzerPolaczenTabel
	{
		public DataTable TabelaDanychRodzica { get; private set; }
		public DataTable TabelaDanychDziecka { get; private set; }
		public DataTable TabelaPosredniczaca { get; private set; }
		public IList<string> KluczGlownyRodzic { get; private set; }
		public IList<string> KluczAlternatywnyDziecko { get; private set; }
		/// <summary>
		/// When true, only matches flagged CzyZnalezionoAktualny are accepted; when false, any
		/// match is.
		/// </summary>
		public bool CzySzukacTylkoDanychAktualnych { get; set; }
		public bool CzySzukacDanychZewnetrznych { get; set; }

		public MenadzerPolaczenTabel(DataTable tabelaDanychRodzica, DataTable tabelaDanychDziecka, IList<string> kluczGlownyRodzic, IList<string> kluczAlternatywnyDziecko)
		{
			TabelaDanychDziecka = tabelaDanychDziecka;
			TabelaDanychRodzica = tabelaDanychRodzica;
			KluczGlownyRodzic = kluczGlownyRodzic;
			KluczAlternatywnyDziecko = kluczAlternatywnyDziecko;
			CzySzukacTylkoDanychAktualnych = true;
			CzySzukacDanychZewnetrznych = true;
		}

		public MenadzerPolaczenTabel(DataTable tabelaDanychRodzica, DataTable tabelaDanychDziecka, DataTable tabelaPosredniczaca, IList<string> kluczGlownyRodzic, IList<string> kluczAlternatywnyDziecko) : this(tabelaDanychRodzica, tabelaDanychDziecka, kluczGlownyRodzic, kluczAlternatywnyDziecko)
		{
			// With the four-argument constructor this stays null and the provider gets no
			// intermediate table.
			TabelaPosredniczaca = tabelaPosredniczaca;
		}

		public DataTable PolaczTable()
		{
			DataTable tabelaWynikowa = PobierzNowaTabeleZStruktura();
			var dostawcaDanych = new DostawcaDanychZTabeliPowiazanej(KluczAlternatywnyDziecko, TabelaDanychRodzica, KluczGlownyRodzic, TabelaPosredniczaca, null)
			{
				CzySzukacDanychZewnetrznych = CzySzukacDanychZewnetrznych
			};

			foreach (DataRow wiersz in TabelaDanychDziecka.Rows)
			{
				var wierszeTabelNadrzednychDlaWiersza =
					(from WierszTabeliPowiazanej wtp in dostawcaDanych.DajWierszeTabeliPowiazanej(wiersz)
					 where !CzySzukacTylkoDanychAktualnych || wtp.CzyZnalezionoAktualny // jeżeli CzySzukacTylkoDanychAktualnych = false to i tak weź również te rekordy, jeżeli CzySzukacTylkoDanychAktualnych = true i wtp.CzyZnalezionoAktualny, to również wez ten rekord
					 select wtp.Wiersz).
					FirstOrDefault();
				if (wierszeTabelNadrzednychDlaWiersza == null)
				{
					// The prefixed parent columns do not exist in the child table, so they stay
					// empty in the imported row.
					tabelaWynikowa.ImportRow(wiersz);
				}
				else
				{
					// dodaj wiersz z obu tabel
					DataRow nowy = tabelaWynikowa.NewRow();
					// The result's leading columns copy the child's in the same order, so the
					// child's ItemArray lines up by position; each parent value then goes to its
					// prefixed column.
					for (int index = 0, len = TabelaDanychRodzica.Columns.Count; index < len; index++)
					{
						nowy.ItemArray = (object[])wiersz.ItemArray.Clone();
						nowy[PobierzNazweKolumny(TabelaDanychRodzica.Columns[index].ColumnName, TabelaDanychRodzica.TableName)] =
							wierszeTabelNadrzednychDlaWiersza[TabelaDanychRodzica.Columns[index].ColumnName];
					}
					tabelaWynikowa.Rows.Add(nowy);
				}
			}
			return tabelaWynikowa;
		}

		private DataTable PobierzNowaTabeleZStruktura()
		{
			var nowaTabela = new DataTable();
			for (int index = 0, len = TabelaDanychDziecka.Columns.Count; index < len; index++)
			{
				// Columns are added by name only and so have the default string type.
				nowaTabela.Columns.Add(TabelaDanychDziecka.Columns[index].ColumnName);
			}
			for (int index = 0, len = TabelaDanychRodzica.Columns.Count; index < len; index++)
			{
				nowaTabela.Columns.Add(PobierzNazweKolumny(TabelaDanychRodzica.Columns[index].ColumnName, TabelaDanychRodzica.TableName));
			}

			return nowaTabela;
		}

		private string PobierzNazweKolumny(string nazwaKolumny, string nazwaTabeli)
		{
			// For table "Dzialka" and column "idObiektu" this gives "Dzialka.idObiektu"; an empty
			// table name leaves the bare column name.
			return !String.IsNullOrEmpty(nazwaTabeli) ? String.Format("{0}.{1}", nazwaTabeli, nazwaKolumny) : nazwaKolumny;
		}
	}
}
