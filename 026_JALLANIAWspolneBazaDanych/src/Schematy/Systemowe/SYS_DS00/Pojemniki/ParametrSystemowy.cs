/*
 * Holds one KOD/WARTOSC row of PARAMETRY_SYSTEMOWE and can fill itself from the database. Pobierz
 * builds a SELECT filtered by the property chosen in exp, compared against wartosc. It hands the
 * query, a parameter factory and a reader callback that writes results into this instance to the
 * connection context, and returns that context's result.
 */
using System;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;

using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki {
	/// <summary>
	/// Parametr systemowy.
	/// </summary>
	public class ParametrSystemowy : IParametrSystemowy {

		public string KOD { get; set; }
		public string WARTOSC { get; set; }

		#region IObiektPobieralny<ParametrSystemowy>

		public bool Pobierz<T>(KontekstPolaczenia kontekst, Expression<Func<ParametrSystemowy, T>> exp, T wartosc) {
			return kontekst.Pobierz(
                new DanePobrania<bool> {
					TypZapytania			= TypZapytania.Tekst,
					Zapytanie				= pola.Value.UtworzZapytanie_SQL_SELECT(TABELA, exp),
					ObslugaWynikowZapytania = dr => pola.Value.ObsluzWyniki_SQL_SELECT(this, dr),
					TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_SELECT(exp, wartosc)
				}
            );
		}

		#endregion

		#region Globalne

		public const string TABELA = "PARAMETRY_SYSTEMOWE";

        /// <summary>
        /// The field map is built once, on first access, and reused by every instance; KOD and
        /// WARTOSC are the mapped columns.
        /// </summary>
        private	static Lazy<PolaObiektu<ParametrSystemowy>> pola = 
                ObiektRozszerzenia.UtworzPola<ParametrSystemowy>(
					pola => {
						pola.Mapuj(x => x.KOD);
						pola.Mapuj(x => x.WARTOSC);
					}
				);
		
		#endregion

	}
}
