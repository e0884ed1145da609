/*
 * Links an EGBArkuszEwidencyjny to an IDPUNKTUGR value, saved as one INSERT into
 * PUNKTYGR_ARKUSZE_TMP. It shares IEGBPunktGranicznyObiektu with EGBPunktGranicznyDzialki, which
 * differs only in its referenced type, table and key column.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
	{
	public class EGBPunktGranicznyArkusza : ObiektProcesuWersjonowanyRefBaza<EGBArkuszEwidencyjny>, IEGBPunktGranicznyObiektu
		{
		public const string TABELA = "PUNKTYGR_ARKUSZE_TMP";

		static Lazy<PolaObiektu<EGBPunktGranicznyArkusza>> pola = ObiektRozszerzenia.UtworzPola<EGBPunktGranicznyArkusza>(pola =>
		    {
		    pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			pola.Dodaj(x=>x.IDARKUSZA);
			pola.Dodaj(x=>x.IDPUNKTUGR);
			});

		/// <summary>
		/// Read from the referenced EGBArkuszEwidencyjny each time it is accessed, so a change to
		/// ObiektRef before saving is picked up.
		/// </summary>
		public Int64 IDARKUSZA { get { return ObiektRef.ID; } }
			
		public Int64 IDPUNKTUGR { get; set; }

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
