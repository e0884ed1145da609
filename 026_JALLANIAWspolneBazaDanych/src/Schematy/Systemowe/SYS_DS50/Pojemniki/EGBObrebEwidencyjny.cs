/*
 * Holds one EGBObrebEwidencyjny record and turns it into INSERT statements for two tables. The
 * descriptive columns go to TABELA, and the geometry and zone go to TABELA_GEOM only when a
 * geometry is present. ZapiszDane, an override of EGBOgolnyObiektBaza, yields these statements.
 * Both the SQL text and its parameters come from the static column lists pola and polaGEOM, which
 * are built once on first use and shared by all instances.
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

    public class EGBObrebEwidencyjny : EGBOgolnyObiektBaza<EGBObrebEwidencyjny>, IEGBObrebEwidencyjny
	{
		public const String TABELA = "OBREBY_TMP";
		public const String TABELA_GEOM = "OBREBY_GEOM2000_TMP";

		#region *** pola tabelaryczne.
		/// <summary>
		/// Identyfikator obrębu (w formacie GML).        
		/// </summary>		
		public String IDENTYFIKATOR { get; set; }

		/// <summary>
		/// Kod obrębu.        
		/// </summary>		
		public String KODOBREBU { get; set; }

		/// <summary>
		/// Nazwa obrębu ewidencyjnego.        
		/// </summary>		
		public String NAZWAOBREBU { get; set; }

		/// <summary>
		/// Identyfikator jednostki lub miasta, w skład którego wchodzi obręb.        
		/// </summary>		
		public Int64 IDJEDNOSTKI { get; set; }

		/// <summary>
		/// Etykieta służąca do identyfikacji obiektu.        
		/// </summary>		
		public String ETYKIETA { get; set; }

		/// <summary>
		/// Długość geodezyjna i szerokość geodezyjna ograniczająca obszar przestrzenny (2000).        
		/// </summary>		
		public MDSYS.SDO_GEOMETRY GEOMETRIA_2000 { get; set; }

		/// <summary>
		/// Identyfikator strefy.        
		/// </summary>		
		public Int64 IDSTREFY { get; set; }

		#endregion


		private IEnumerable<OracleParameter> UtworzParametry_SQL_INSERT()
		{
			return pola.Value.UtworzParametry_SQL_INSERT(this);
		}

		private IEnumerable<OracleParameter> UtworzParametryGEOM_SQL_INSERT()
		{
			return polaGEOM.Value.UtworzParametry_SQL_INSERT(this);
		}

		protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The parameter factory is a lambda, so values are read from the properties only when
            // the caller invokes it, not when this statement is yielded. A change made in between
            // is what gets written.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };

			// A null GEOMETRIA_2000 produces no geometry row at all, so IDSTREFY, which appears
			// only in polaGEOM, is not written either.
			if(GEOMETRIA_2000 != null)
            {
                yield return new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
                    TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this)
                };
			}
		}

		/// <summary>
		/// The INSERT text and its parameters are both generated from this list, so a property
		/// missing here is left out of both. The general EGB fields are registered before this
		/// class's own columns.
		/// </summary>
		private static Lazy<PolaObiektu<EGBObrebEwidencyjny>> pola = ObiektRozszerzenia.UtworzPola<EGBObrebEwidencyjny>(pola=> 
		{
			pola.InicjujPolaEGBOgolnegoObiektu();

			pola.Dodaj(x => x.IDENTYFIKATOR);
			pola.Dodaj(x => x.KODOBREBU);
			pola.Dodaj(x => x.NAZWAOBREBU);
			pola.Dodaj(x => x.IDJEDNOSTKI);
			pola.Dodaj(x => x.ETYKIETA);
		});

		private static Lazy<PolaObiektu<EGBObrebEwidencyjny>> polaGEOM = ObiektRozszerzenia.UtworzPola<EGBObrebEwidencyjny>(pola =>
		{
			// The geometry row starts from the fields added by InicjujPolaObiektuProcesuID, not
			// from the general EGB set used for the main table, so the two rows carry different
			// leading fields.
			pola.InicjujPolaObiektuProcesuID();

			pola.Dodaj(x => x.GEOMETRIA_2000);
			pola.Dodaj(x => x.IDSTREFY);
		});
	}
}
