/*
 * Holds one building-block record and saves it as two SQL INSERT statements: the block's
 * attributes go to TABELA, and its geometry and zone go to TABELA_GEOM. Each table's column list
 * is a static Lazy field, built on first use and shared by all instances. ZapiszDane yields the
 * two statements in that order. Parameter values are read from the instance only when each
 * statement's delegate is invoked.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;

using JALLANIA.Wspolne.Szablony.Ogolne;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    /// <summary>
    /// Blok budynku
    /// </summary>
    public sealed class EGBBlokBudynku : EGBOgolnyObiektBaza<EGBBlokBudynku>, IEGBBlokBudynku
    {
        public const string TABELA = "BLOKI_BUDYNKOW_TMP"; //TMP
        public const string TABELA_GEOM = "BLOKI_BUDYNKOW_GEOM2000_TMP"; //TMP

        //-----------------------------------------------------------

        /// <summary>
        /// Identyfikator budynku
        /// </summary>
        public long IDBUDYNKU { get; set; }

        /// <summary>
        /// Śłownik Rodzajów bloków
        /// </summary>
        public long IDRODZAJUBLOKUBUD { get; set; }

        /// <summary>
        /// Oznaczenie literowe bloku
        /// </summary>
        public string OZNACZENIE_BLOKU { get; set; }

        /// <summary>
        /// Numer kondygncji w której znajduje się lokal
        /// </summary>
        public long NR_NAJNIZSZEJ_KOND { get; set; }

        /// <summary>
        /// Numer najwyższej kondygncji w której znajduje się lokal
        /// </summary>
        public long NR_NAJWYZSZEJ_KOND { get; set; }

        /// <summary>
        /// Etykieta przestrzenna wypełniana automatycznie
        /// </summary>
        public string ETYKIETA { get; set; }

        /// <summary>
        /// Geometria bloku na powierzchni zily budynku
        /// </summary>
        public SDO_GEOMETRY GEOMETRIA_2000 { get; set; }

        /// <summary>
        /// Identyfikator strefy EGB
        /// </summary>
        public long IDSTREFY { get; set; }

        /// <summary>
        /// Because this is an iterator, no descriptor is created until the caller enumerates. The
        /// parameter lambdas capture this, so property changes made before they run are the values
        /// that get inserted.
        /// </summary>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
		{
            yield return new DaneWykonania
			{
				TypZapytania = TypZapytania.Tekst,
				Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this),
			};

            yield return new DaneWykonania
			{
				TypZapytania = TypZapytania.Tekst,
				Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
				TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this),
			};
		}
        
        public EGBBlokBudynku()
        { }

        /// <summary>
        /// The columns shared by all EGB objects are registered first, then the block's own
        /// columns. GEOMETRIA_2000 and IDSTREFY are left out here on purpose, because polaGEOM
        /// writes them to the geometry table.
        /// </summary>
        static Lazy<PolaObiektu<EGBBlokBudynku>> pola = ObiektRozszerzenia.UtworzPola<EGBBlokBudynku>(pola =>
        {
            PolaObiektuRozszerzenia.InicjujPolaEGBOgolnegoObiektu<EGBBlokBudynku>(pola);

            pola.Dodaj<long>(x => x.IDBUDYNKU);
            pola.Dodaj<long>(x => x.IDRODZAJUBLOKUBUD);
            pola.Dodaj<string>(x => x.OZNACZENIE_BLOKU);
            pola.Dodaj<long>(x => x.NR_NAJNIZSZEJ_KOND);
            pola.Dodaj<long>(x => x.NR_NAJWYZSZEJ_KOND);
            pola.Dodaj<string>(x => x.ETYKIETA);
        });

        /// <summary>
        /// This list starts from the process-identifier columns instead of the full shared EGB set.
        /// The geometry row therefore carries only those columns plus geometry and zone.
        /// </summary>
        static Lazy<PolaObiektu<EGBBlokBudynku>> polaGEOM = ObiektRozszerzenia.UtworzPola<EGBBlokBudynku>(pola =>
        {
            PolaObiektuRozszerzenia.InicjujPolaObiektuProcesuID<EGBBlokBudynku>(pola);

            pola.Dodaj<SDO_GEOMETRY>(x => x.GEOMETRIA_2000);
            pola.Dodaj<long>(x => x.IDSTREFY);
        });
    }
}
