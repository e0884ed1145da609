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
	using JALLANIA.Wspolne.Szablony.Ogolne;

	using MDSYS = JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
    using JALLANIA.Wspolne.BazaDanych.Klient;
    using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

    /// <summary>
    /// Natural person written as one insert into OSOBYFIZ_TMP.
    /// </summary>
    public sealed class EGBOsobaFizyczna : EGBOgolnyObiektBaza<EGBOsobaFizyczna>, IEGBOsobaFizyczna
	{
		public const String TABELA = "OSOBYFIZ_TMP";

		#region *** pola tabelaryczne.
		/// <summary>
		/// Identyfikator statusu uprawnienia (EGB_STATUSUPEW z Domen.sql).        
		/// </summary>		
		public Int64 IDSTATUSUPEW { get; set; }

		/// <summary>
		/// Plec osoby fizycznej: 1 - kobieta, 2 - mężczyzna.        
		/// </summary>		
		public Int64 PLEC { get; set; }

		/// <summary>
		/// Kod PESEL.        
		/// </summary>		
		public Nieokreslony<String> PESEL { get; set; }

		/// <summary>
		/// Numer NIP.        
		/// </summary>		
		public String NIP { get; set; }

		/// <summary>
		/// Nazwisko.        
		/// </summary>		
		public String NAZWISKO { get; set; }

		/// <summary>
		/// Nazwisko osoby fizycznej po ślubie.        
		/// </summary>		
		public Nieokreslony<String> NAZWISKO2 { get; set; }

		/// <summary>
		/// Imię.        
		/// </summary>		
		public String IMIE { get; set; }

		/// <summary>
		/// Imię drugie.        
		/// </summary>		
		public Nieokreslony<String> IMIEDRUGIE { get; set; }

		/// <summary>
		/// Imię ojca.        
		/// </summary>		
		public Nieokreslony<String> IMIEOJCA { get; set; }

		/// <summary>
		/// Imię matki.        
		/// </summary>		
		public Nieokreslony<String> IMIEMATKI { get; set; }

		/// <summary>
		/// Rodzaj, seria i numer dokumentu tożsamości.        
		/// </summary>		
		public Nieokreslony<String> DOKTOZSAMOSCI { get; set; }

		#endregion


		/// <summary>
		/// Yields a single command; parameter values are taken when the delegate runs, so changes
		/// made after enumeration but before execution are still written.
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
		/// The order of Dodaj and Dodaj_NO calls sets the column order of the generated insert and
		/// its parameters; keep both in step when adding a field.
		/// </summary>
		private static Lazy<PolaObiektu<EGBOsobaFizyczna>> pola = ObiektRozszerzenia.UtworzPola<EGBOsobaFizyczna>(pola=> 
		{
			pola.InicjujPolaEGBOgolnegoObiektu();

			pola.Dodaj(x => x.IDSTATUSUPEW);
			pola.Dodaj(x => x.PLEC);
			// Nieokreslony properties are registered with Dodaj_NO rather than Dodaj; a field
			// whose type changes to or from Nieokreslony must also switch between these two
			// methods.
			pola.Dodaj_NO(x => x.PESEL);
			pola.Dodaj(x => x.NIP);
			pola.Dodaj(x => x.NAZWISKO);
			pola.Dodaj_NO(x => x.NAZWISKO2);
			pola.Dodaj(x => x.IMIE);
			pola.Dodaj_NO(x => x.IMIEDRUGIE);
			pola.Dodaj_NO(x => x.IMIEOJCA);
			pola.Dodaj_NO(x => x.IMIEMATKI);
			pola.Dodaj_NO(x => x.DOKTOZSAMOSCI);
		});
	}
}
