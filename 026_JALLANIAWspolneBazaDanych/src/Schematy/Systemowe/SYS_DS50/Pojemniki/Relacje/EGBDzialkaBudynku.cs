/*
 * Describes one row linking an EGBBudynek to an IDDZIALKI value and writes it as a single text
 * INSERT into DZIALKIBUDYNKI_TMP; the column set is built once per type and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
	{
	public class EGBDzialkaBudynku : ObiektProcesuWersjonowanyRefBaza<EGBBudynek>, IEGBDzialkaBudynku
		{
		public const string TABELA = "DZIALKIBUDYNKI_TMP";

		/// <summary>
		/// Built on the first Value access, with the base versioned-ref fields first and then the
		/// three own columns.
		/// </summary>
		static Lazy<PolaObiektu<EGBDzialkaBudynku>> pola = ObiektRozszerzenia.UtworzPola<EGBDzialkaBudynku>(pola =>
		    {
		    pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			pola.Dodaj(x=>x.IDBUDYNKU);
			pola.Dodaj(x=>x.IDDZIALKI);
			pola.Dodaj(x=>x.DZIALKAGLOWNA);
			});

		public Int64 IDBUDYNKU { get { return ObiektRef.ID; } }
			
		public Int64 IDDZIALKI { get; set; }

		public Int64 DZIALKAGLOWNA { get; set; }

	protected override IEnumerable<Klient.Polaczenie.IDaneWykonania> ZapiszDane()
			{
			yield return new Klient.Polaczenie.DaneWykonania
				{
				TypZapytania = Klient.Polaczenie.TypZapytania.Tekst,
				Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
				};

			}
		}
	}
