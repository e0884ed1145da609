/*
 * Represents a row linking a land company or community board to a natural person, saved into
 * ZARZADSWGOSOBY_TMP. Saving yields one INSERT whose SQL and parameters come from a field map
 * built lazily on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje {
	/// <summary>
	/// EGB zarząd spółki/wspólnoty gruntowej - Osoby - EGBZarzadSpolkiWspolnotyGruntowejOsoby.
	/// </summary>
	public class EGBZarzadSpolkiWspolnotyGruntowejOsoby : ObiektProcesuWersjonowanyRefBaza<IEGBZarzadSpolkiWspolnotyGruntowej>, IEGBZarzadSpolkiWspolnotyGruntowejOsoby {

		/// <summary>
		/// Read through ObiektRef rather than stored, so ObiektRef must be set before this value is
		/// read or the row is saved.
		/// </summary>
		public long IDZARZADSWG { get { return ObiektRef.ID; } }
		public long IDOSOBYFIZ { get; set; }

		// SQL: INSERT

		protected override IEnumerable<IDaneWykonania> ZapiszDane() {
			// As an iterator, nothing is built until the sequence is enumerated. Parameters come
			// from a delegate, so they take property values at the time it is invoked.
			yield return new DaneWykonania {
				TypZapytania		= TypZapytania.Tekst,
				Zapytanie			= pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
			};
		}

		#region Globalne

		public const string TABELA = "ZARZADSWGOSOBY_TMP";

		private	static Lazy<PolaObiektu<EGBZarzadSpolkiWspolnotyGruntowejOsoby>> pola = 
				ObiektRozszerzenia.UtworzPola<EGBZarzadSpolkiWspolnotyGruntowejOsoby>(
					pola => {
						// The shared fields of versioned process references are registered first,
						// then the person ID and the board ID.
						pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
						pola.Dodaj((EGBZarzadSpolkiWspolnotyGruntowejOsoby x) => x.IDOSOBYFIZ);
						pola.Dodaj((EGBZarzadSpolkiWspolnotyGruntowejOsoby x) => x.IDZARZADSWG);
					}
				);

		#endregion

	}
}
