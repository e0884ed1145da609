/*
 * Follows the same pattern for a link between an IEGBOgolnyObiekt and IDKLASYOBIEKTOW and
 * IDJEDNREJ values, saved as one INSERT into DBL_JEDNREJ_TMP.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
	{
	public class EGBJednostkaRejestrowaObiektu : ObiektProcesuWersjonowanyRefBaza<IEGBOgolnyObiekt>, IEGBJednostkaRejestrowaObiektu
		{
		public const string TABELA = "DBL_JEDNREJ_TMP";

		static Lazy<PolaObiektu<EGBJednostkaRejestrowaObiektu>> pola = ObiektRozszerzenia.UtworzPola<EGBJednostkaRejestrowaObiektu>(pola =>
		    {
		    pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			pola.Dodaj(x=>x.IDOBIEKTU);
			pola.Dodaj(x=>x.IDKLASYOBIEKTOW);
			pola.Dodaj(x=>x.IDJEDNREJ);
			});

		/// <summary>
		/// Read-only and taken from the referenced object, so ObiektRef must be set before saving.
		/// </summary>
		public Int64 IDOBIEKTU { get { return ObiektRef.ID; } }
			
		public Int64 IDKLASYOBIEKTOW { get; set; }
			
		public Int64 IDJEDNREJ { get; set; }

	protected override IEnumerable<Klient.Polaczenie.IDaneWykonania> ZapiszDane()
			{
			// Query text and parameters come from the same field set, so they match, and parameter
			// values are read only when the lambda runs.
			yield return new Klient.Polaczenie.DaneWykonania
				{
				TypZapytania = Klient.Polaczenie.TypZapytania.Tekst,
				Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
				};

			}
		}
	}
