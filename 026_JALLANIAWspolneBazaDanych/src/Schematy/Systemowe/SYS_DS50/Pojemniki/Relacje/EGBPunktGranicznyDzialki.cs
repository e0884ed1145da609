/*
 * Stores one link between a ParcelRecord and an IDPUNKTUGR value as a single INSERT into
 * PUNKTYGR_DZIALKI_TMP.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
	{
	public class EGBPunktGranicznyDzialki : ObiektProcesuWersjonowanyRefBaza<ParcelRecord>, IEGBPunktGranicznyObiektu
		{
		public const string TABELA = "PUNKTYGR_DZIALKI_TMP";

		/// <summary>
		/// Column registration mirrors EGBPunktGranicznyArkusza: the base versioned-ref fields,
		/// then the referenced object's ID, then IDPUNKTUGR.
		/// </summary>
		static Lazy<PolaObiektu<EGBPunktGranicznyDzialki>> pola = ObiektRozszerzenia.UtworzPola<EGBPunktGranicznyDzialki>(pola =>
		    {
		    pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			pola.Dodaj(x=>x.IDDZIALKI);
			pola.Dodaj(x=>x.IDPUNKTUGR);
			});

		public Int64 IDDZIALKI { get { return ObiektRef.ID; } }
			
		public Int64 IDPUNKTUGR { get; set; }

	protected override IEnumerable<Klient.Polaczenie.IDaneWykonania> ZapiszDane()
			{
			// Parameters are produced from this instance through a deferred lambda, so property
			// values are taken when the caller invokes it.
			yield return new Klient.Polaczenie.DaneWykonania
				{
				TypZapytania = Klient.Polaczenie.TypZapytania.Tekst,
				Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
				};

			}
		}
	}
