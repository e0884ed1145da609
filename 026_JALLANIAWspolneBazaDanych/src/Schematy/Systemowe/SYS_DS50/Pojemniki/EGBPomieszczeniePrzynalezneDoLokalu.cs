/*
 * Holds one EGBPomieszczeniePrzynalezneDoLokalu record and writes it with a single INSERT into
 * LOKALEPOMPRZYN_TMP. The lazily built, shared column list pola supplies both the SQL text and the
 * parameters. The parameters are read from the properties when the caller invokes the factory.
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

    public sealed class EGBPomieszczeniePrzynalezneDoLokalu : EGBOgolnyObiektBaza<EGBPomieszczeniePrzynalezneDoLokalu>, IEGBPomieszczeniePrzynalezneDoLokalu
	{
		public const String TABELA = "LOKALEPOMPRZYN_TMP";

		#region *** pola tabelaryczne.
		/// <summary>
		/// Identyfikator budynku.        
		/// </summary>		
		public Int64 IDBUDYNKU { get; set; }

		/// <summary>
		/// Znaczenie pomieszczenia przynależnego do lokalu.        
		/// </summary>		
		public Int64 IDRODZPOMPRZYN { get; set; }

		public Decimal POWPOMPRZYN { get; set; }

		/// <summary>
		/// Dodatkowe informacje o pomieszczeniu przynależnym do lokalu.        
		/// </summary>		
		public String DODATKOWEINFO { get; set; }

		#endregion


		/// <summary>
		/// Yields exactly one statement, and nothing runs until the caller enumerates the sequence.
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

		/// <summary>
		/// The general EGB fields from InicjujPolaEGBOgolnegoObiektu are registered before the four
		/// own columns. All four, including the Decimal area, are added without a converter.
		/// </summary>
		private static Lazy<PolaObiektu<EGBPomieszczeniePrzynalezneDoLokalu>> pola = ObiektRozszerzenia.UtworzPola<EGBPomieszczeniePrzynalezneDoLokalu>(pola=> 
		{
			pola.InicjujPolaEGBOgolnegoObiektu();

			pola.Dodaj(x => x.IDBUDYNKU);
			pola.Dodaj(x => x.IDRODZPOMPRZYN);
			pola.Dodaj(x => x.POWPOMPRZYN);
			pola.Dodaj(x => x.DODATKOWEINFO);
		});
	}
}
