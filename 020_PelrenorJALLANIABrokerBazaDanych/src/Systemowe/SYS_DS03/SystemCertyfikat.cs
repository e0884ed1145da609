/*
 * Maps rows of SYSTEMY_CERTYFIKATY to objects and lists the certificates of one system that are
 * valid at a given moment. PobierzCertyfikatyDlaSystemu joins SYSTEMY on SYSTEM_ID and matches the
 * system by KOD_SYSTEMU. It keeps rows whose validity range contains the date and reads each row
 * through OdczytajCertyfikat.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Types;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
	/// <summary>
	/// Obiektowa reprezentacja wiersza w tabeli SYSTEMY_CERTYFIKATY
	/// </summary>
	public class SystemCertyfikat
	{
        public const string TABELA = "SYSTEMY_CERTYFIKATY";

        public Int64 ID
		{
			get;set;
			
		}

        public Int64 SYSTEM_ID
		{
			get;set;
		}

        public String WYSTAWIONY_DLA
		{
			get;set;
		}

        public String WYSTAWIONY_PRZEZ
		{
			get;set;
		}

        public DateTimeOffset DATA_OD
		{
			get;set;
		}

        public DateTimeOffset? DATA_DO
        {
            get;
            set;
        }

		public String TYP
		{
			get;set;
		}

		public String DANE_KLUCZA
		{
			get;set;
		}

	    /// <summary>
	    /// Every column except DATA_DO is read without a null check, and a null DATA_DO becomes
	    /// null for an open-ended certificate. Both dates are read as DateTime and converted
	    /// implicitly to DateTimeOffset.
	    /// </summary>
	    static SystemCertyfikat OdczytajCertyfikat( Oracle.DataAccess.Client.OracleDataReader dr )
	    {
            var cert = new SystemCertyfikat
            {
				ID = dr.GetInt64(dr.GetOrdinal("ID")),
				SYSTEM_ID = dr.GetInt64(dr.GetOrdinal("SYSTEM_ID")),
				WYSTAWIONY_DLA = dr.GetString(dr.GetOrdinal("WYSTAWIONY_DLA")),
				WYSTAWIONY_PRZEZ = dr.GetString(dr.GetOrdinal("WYSTAWIONY_PRZEZ")),
				DATA_OD = dr.GetDateTime(dr.GetOrdinal("DATA_OD")),
				DATA_DO = !dr.IsDBNull(dr.GetOrdinal("DATA_DO")) ? dr.GetDateTime(dr.GetOrdinal("DATA_DO")) : (DateTimeOffset?) null,
				TYP = dr.GetString(dr.GetOrdinal("TYP")),
				DANE_KLUCZA = dr.GetString(dr.GetOrdinal("DANE_KLUCZA"))
			};

		    return  cert;
	    }

		/// <summary>
		/// Metoda pobiera lista certyfikatow dla systemu
		/// </summary>
		/// <param name="kontekst">Kontekst połączenia z bazą danych</param>
		/// <param name="identyfikatorSystemu">Nazwa systemu</param>
		/// <param name="data">Data na potrzeby pobrania ceryfikatow.</param>
		/// <returns>>The <see cref="List"/>.</returns>
		public static List<SystemCertyfikat>  PobierzCertyfikatyDlaSystemu(KontekstPolaczenia kontekst, String identyfikatorSystemu, DateTimeOffset data)
		{
		    var danePobrania = new DanePobrania<List<SystemCertyfikat>>();
		    danePobrania.TypZapytania = TypZapytania.Tekst;
		    // Both ends of the range are inclusive, and a null DATA_DO means no end. For example,
		    // a certificate whose DATA_OD or DATA_DO equals the requested date is still returned.
		    danePobrania.Zapytanie = @"SELECT sc.* FROM SYSTEMY s, SYSTEMY_CERTYFIKATY sc WHERE s.ID = sc.SYSTEM_ID  AND s.KOD_SYSTEMU = :P0 AND sc.DATA_OD <= :P1 AND (sc.DATA_DO IS NULL OR sc.DATA_DO >= :P1)";
		    // Only data.DateTime is bound, as an OracleDate, so the argument's offset is dropped
		    // and the comparison uses its clock time alone.
		    danePobrania.TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>( identyfikatorSystemu, new OracleDate( data.DateTime ) );
            danePobrania.ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy( dr, OdczytajCertyfikat);


            return Polaczenie.Pobierz( kontekst , danePobrania );
		}
	}
}
