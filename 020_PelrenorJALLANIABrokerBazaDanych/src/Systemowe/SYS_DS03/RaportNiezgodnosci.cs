/*
 * Maps a row of RAPORTY_NIEZGODNOSCI to an object, reads the report for a given notification id
 * and inserts a new report. DodajRaportNiezgodnosci first asks CzyRaportIstnieje whether a report
 * for ZAWIADOMIENIE_ID already exists and returns false if one does. Otherwise it draws a new ID
 * from RAPORTY_NIEZGODNOSCI_SEQ, stores it on the instance and inserts all five properties,
 * passing both text fields as CLOB parameters. Every database call runs on a context supplied by
 * the caller.
 */
using System;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
	/// <summary>
	/// Obiektowa reprezentacja wiersza w tabeli RAPORTY_NIEZGODNOSCI
	/// </summary>
	public class RaportNiezgodnosci
	{
		public Int64 ID
		{
			get;set;
			
		}

		public Int64 ZAWIADOMIENIE_ID
		{
			get;set;
		}

		public String TRESC
		{
			get;set;
		}

		public String SKROCONA_TRESC
		{
			get;set;
		}

		public String AUTOR
		{
			get;set;
		}

	    /// <summary>
	    /// Builds one report from the current reader row. TRESC is read as a CLOB with no null
	    /// check, a null AUTOR becomes an empty string, and a null SKROCONA_TRESC leaves the
	    /// property null.
	    /// </summary>
	    private static RaportNiezgodnosci OdczytajRaportNiezgodnosci(OracleDataReader dr)
	    {
	        var raport = new RaportNiezgodnosci
	        {
	            ID = dr.GetInt64( dr.GetOrdinal( "ID" ) ),
	            ZAWIADOMIENIE_ID = dr.GetInt64( dr.GetOrdinal( "ZAWIADOMIENIE_ID" ) ),
	            TRESC = dr.GetOracleClob( dr.GetOrdinal( "TRESC" ) ).Value,
	            AUTOR = dr.IsDBNull( dr.GetOrdinal( "AUTOR" ) ) ? "" : dr.GetString( dr.GetOrdinal( "AUTOR" ) )
	        };

	        if (!dr.IsDBNull(dr.GetOrdinal("SKROCONA_TRESC")))
	        {
	            raport.SKROCONA_TRESC = dr.GetOracleClob( dr.GetOrdinal( "SKROCONA_TRESC" ) ).Value;
	        }

	        return raport;
        }

        /// <summary>
        /// Metoda pobiera obiekt raportu zawiadomienia o id utworzonego zawiadomienia
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia z bazą danych</param>
        /// <param name="idZawiadomienia">Id utworzonego zawiadomienia</param>
        /// <returns>The <see cref="RaportNiezgodnosci"/>.</returns>
        public static RaportNiezgodnosci Pobierz(KontekstPolaczenia kontekst, Int64 idZawiadomienia)
        {
            var danePobrania = new DanePobrania<RaportNiezgodnosci>();
            danePobrania.TypZapytania = TypZapytania.Tekst;
            // The filter is on ZAWIADOMIENIE_ID rather than ID, so the argument is the
            // notification id, not the report's own key.
            danePobrania.Zapytanie =  @"SELECT * FROM RAPORTY_NIEZGODNOSCI WHERE ZAWIADOMIENIE_ID = :P0";
            danePobrania.TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry( idZawiadomienia );
            danePobrania.ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy( dr, OdczytajRaportNiezgodnosci);

            return Polaczenie.Pobierz( kontekst, danePobrania );
        }

        /// <summary>
        /// Metoda umozliwia pobranie zasilenia sekwencyjnego dla raportu niezgodnosci
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia z bazą danych</param>
        private Int64 PobierzNastepnyIdentyfikatorRaportu(KontekstPolaczenia kontekst)
	    {
	        var danePobrania = new DanePobrania<Int64>();
	        danePobrania.TypZapytania = TypZapytania.Tekst;
	        danePobrania.Zapytanie = @"SELECT RAPORTY_NIEZGODNOSCI_SEQ.nextval ID FROM DUAL";
	        danePobrania.ObslugaWynikowZapytania = dr =>
	        {
	            // The sequence query returns one row, so a single Read positions the reader on it.
	            // The NUMBER value comes back as decimal and is converted to Int64.
	            dr.Read();
	            return Convert.ToInt64( dr.GetDecimal( dr.GetOrdinal( "ID" ) ) );
	        };

            return Polaczenie.Pobierz( kontekst , danePobrania );
	    }

        /// <summary>
        /// Metoda umozliwia dodanie raportu njiegodosci
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia z bazą danych</param>
        public bool DodajRaportNiezgodnosci( KontekstPolaczenia kontekst)
	    {
	        // Only one report per notification is written. When one already exists, nothing is
	        // inserted and ID is left unchanged, so callers have to check the return value.
	        if ( CzyRaportIstnieje( kontekst, ZAWIADOMIENIE_ID ) )
	        {
	            return false;
	        }

	        // ID is assigned on the instance before the insert, so after a true return the object
	        // holds the key it was stored under.
	        ID = PobierzNastepnyIdentyfikatorRaportu( kontekst );

	        // TRESC and SKROCONA_TRESC are given OracleDbType.Clob explicitly rather than left to
	        // the type inferred from the string value.
	        Polaczenie.Wykonaj( kontekst, new DaneWykonania
	        {
	            TypZapytania = TypZapytania.Tekst,
	            Zapytanie = @"INSERT INTO RAPORTY_NIEZGODNOSCI(ID,ZAWIADOMIENIE_ID,TRESC,SKROCONA_TRESC,AUTOR) VALUES (:P0,:P1,:P2,:P3,:P4)",
	            TworzenieParametrowZapytania = () => new[]
	            {
	                new OracleParameter("P0", ID),
	                new OracleParameter("P1", ZAWIADOMIENIE_ID),
	                new OracleParameter("P2", TRESC){OracleDbType = OracleDbType.Clob},
	                new OracleParameter("P3", SKROCONA_TRESC){OracleDbType = OracleDbType.Clob},
	                new OracleParameter("P4", AUTOR),
	            }
	        } );

            return true;
	    }

        /// <summary>
        /// Metoda umozliwia sprawdzenie czy istnieje raport o danym id zawiadomienia
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia z bazą danych</param>
        /// <param name="idZawiadomienia">Id zawiadomienia</param>
        private static bool CzyRaportIstnieje( KontekstPolaczenia kontekst, Int64 idZawiadomienia )
	    {
	        var danePobrania = new DanePobrania<bool>
	        {
	            Zapytanie = @"
select count(1)
  from RAPORTY_NIEZGODNOSCI
 WHERE ZAWIADOMIENIE_ID = :P0",
	            TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZawiadomienia),
	            ObslugaWynikowZapytania = dr =>
	            {
	                // count(1) returns one row even when nothing matches, so a single Read is
	                // enough, and any count above zero means a report exists.
	                dr.Read();
	                return Convert.ToInt64(dr[0]) > 0;
	            }
	        };

	        return Polaczenie.Pobierz( kontekst, danePobrania );
	    }
	}
}
