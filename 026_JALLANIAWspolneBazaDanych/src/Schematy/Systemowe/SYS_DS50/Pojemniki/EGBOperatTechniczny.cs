/*
 * Holds one EGBOperatTechniczny record and writes it as a single INSERT into
 * OPERATYTECHNICZNE_TMP. The SQL text and its parameters both come from the static column list
 * pola, which is built lazily once and shared by all instances. Every property that should be
 * stored therefore needs a Dodaj entry there.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
    using Oracle.DataAccess.Client;
    using Oracle.DataAccess.Types;

	using JALLANIA.Wspolne;
	using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe;
	using JALLANIA.Wspolne.Szablony;

	using MDSYS = JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
    using JALLANIA.Wspolne.BazaDanych.Klient;
    using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

    public sealed class EGBOperatTechniczny : EGBOgolnyObiektBaza<EGBOperatTechniczny>, IEGBOperatTechniczny
	{
		public const String TABELA = "OPERATYTECHNICZNE_TMP";

		#region *** pola tabelaryczne.
		/// <summary>
		/// Identyfikator operatu PZGiK w formacie PZGIK/2004/2233/WEW.AZBEST.2233.2004.3.        
		/// </summary>		
		public String IDENTYFIKATORPZGIK { get; set; }

		/// <summary>
		/// Tekstowy opis treści operatu.        
		/// </summary>		
		public String OPISOPERATU { get; set; }

		/// <summary>
		/// Data sporządzenia operatu (przekazania do PZGiK).        
		/// </summary>		
		public DateTimeOffset DATASPORZADZENIA { get; set; }

		/// <summary>
		/// Data przyjęcia do PZGiK.        
		/// </summary>		
		public DateTimeOffset DATAPRZYJECIA { get; set; }

		/// <summary>
		/// Registered as a plain column in pola below, with no converter.
		/// </summary>
		public String NAZWATWORCY { get; set; }

		#endregion


		/// <summary>
		/// Only one statement is yielded. Parameter values are read when the caller invokes the
		/// factory, not at yield time.
		/// </summary>
		protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
		}

		private static Lazy<PolaObiektu<EGBOperatTechniczny>> pola = ObiektRozszerzenia.UtworzPola<EGBOperatTechniczny>(pola=> 
		{
			pola.InicjujPolaEGBOgolnegoObiektu();

			pola.Dodaj(x => x.IDENTYFIKATORPZGIK);
			pola.Dodaj(x => x.OPISOPERATU);
			// Both DateTimeOffset columns pass through DaneWykonania.KonwertujParametr, while the
			// other columns are added without a converter.
			pola.Dodaj(x => x.DATASPORZADZENIA, DaneWykonania.KonwertujParametr);
			pola.Dodaj(x => x.DATAPRZYJECIA, DaneWykonania.KonwertujParametr);
			pola.Dodaj(x => x.NAZWATWORCY);
		});
	}
}
