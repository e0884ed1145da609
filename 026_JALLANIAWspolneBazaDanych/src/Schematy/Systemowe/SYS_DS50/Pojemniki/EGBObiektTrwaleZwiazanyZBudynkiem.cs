/*
 * Maps a row of BUDYNKI_OTZB_TMP together with its geometry row in BUDYNKI_OTZB_GEOM2000_TMP, and
 * yields the two INSERTs that save them. Two lazily built static field maps split the properties:
 * IDBUDYNKU, IDRODZAJOTZB and ETYKIETA go to the main table, and GEOMETRIA_2000 and IDSTREFY go to
 * the geometry table. The main insert is yielded before the geometry insert.
 */
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using System;
using System.Linq.Expressions;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {


    public sealed class EGBObiektTrwaleZwiazanyZBudynkiem : EGBOgolnyObiektBaza<EGBObiektTrwaleZwiazanyZBudynkiem>, IEGBObiektTrwaleZwiazanyZBudynkiem {
        public const string TABELA = "BUDYNKI_OTZB_TMP";
        public const string TABELA_GEOM = "BUDYNKI_OTZB_GEOM2000_TMP";

        public long IDBUDYNKU { get; set; }
        public long IDRODZAJOTZB { get; set; }
        public string ETYKIETA { get; set; }

        public Klient.UDT.MDSYS.SDO_GEOMETRY GEOMETRIA_2000 { get; set; }
        public long IDSTREFY { get; set; }

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The parameters are built by a delegate, so property values are read when the caller
            // invokes it, not when this item is yielded.
            yield return new DaneWykonania()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };

            // This item is yielded with no null check, so the geometry insert is produced even
            // when GEOMETRIA_2000 is null.
            yield return new DaneWykonania()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
                TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        public EGBObiektTrwaleZwiazanyZBudynkiem() { }

        static Lazy<PolaObiektu<EGBObiektTrwaleZwiazanyZBudynkiem>> pola = ObiektRozszerzenia.UtworzPola<EGBObiektTrwaleZwiazanyZBudynkiem>(pola =>
        {

            pola.InicjujPolaEGBOgolnegoObiektu();

            pola.Dodaj(x => x.IDBUDYNKU);
            
            pola.Dodaj(x => x.IDRODZAJOTZB);
            pola.Dodaj(x => x.ETYKIETA);
        });

        /// <summary>
        /// The geometry map starts from InicjujPolaObiektuProcesuID rather than the initializer the
        /// main map uses, so the two tables begin from different shared field sets.
        /// </summary>
        static Lazy<PolaObiektu<EGBObiektTrwaleZwiazanyZBudynkiem>> polaGEOM = ObiektRozszerzenia.UtworzPola<EGBObiektTrwaleZwiazanyZBudynkiem>(pola =>
        {

            pola.InicjujPolaObiektuProcesuID();

            pola.Dodaj(x => x.GEOMETRIA_2000);
            pola.Dodaj(x => x.IDSTREFY);
        });
    }
}
