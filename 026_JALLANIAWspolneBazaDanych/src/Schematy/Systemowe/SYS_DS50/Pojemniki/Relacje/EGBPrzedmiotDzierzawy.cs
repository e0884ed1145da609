/*
 * Saves one link row between an EGBDzierzawa and another object into DZIERZPRZEDM_TMP with a
 * single parameterised INSERT.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
	{
	public class EGBPrzedmiotDzierzawy : ObiektProcesuWersjonowanyRefBaza<EGBDzierzawa>, IEGBPrzedmiotDzierzawy
		{
		public const string TABELA = "DZIERZPRZEDM_TMP";

		static Lazy<PolaObiektu<EGBPrzedmiotDzierzawy>> pola = ObiektRozszerzenia.UtworzPola<EGBPrzedmiotDzierzawy>(pola =>
		    {
		    pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			// Unlike in EGBJednostkaRejestrowaObiektu, IDOBIEKTU here is set by the caller, and
			// the referenced object's ID goes to IDDZIERZ.
			pola.Dodaj(x=>x.IDOBIEKTU);
			pola.Dodaj(x=>x.IDKLASYOBIEKTOW);
			pola.Dodaj(x=>x.IDDZIERZ);
			pola.Dodaj(x=>x.CZYCZESCDZIALKI);
			});

		public Int64 IDDZIERZ { get { return ObiektRef.ID; } }
			
		public Int64 IDKLASYOBIEKTOW { get; set; }
			
		public Int64 IDOBIEKTU { get; set; }
			
		public Int64 CZYCZESCDZIALKI { get; set; }

	/// <summary>
	/// The iterator body runs only when the caller enumerates the result, so nothing is built until
	/// then.
	/// </summary>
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
