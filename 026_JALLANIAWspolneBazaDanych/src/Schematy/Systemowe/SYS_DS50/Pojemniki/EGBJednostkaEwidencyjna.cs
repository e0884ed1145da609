/*
 * Maps one row of JEDNOSTKI_TMP plus an optional geometry row in JEDNOSTKI_GEOM2000_TMP, and
 * yields the INSERT statements that save them. Two lazily built static field maps, one per table,
 * turn the properties into query text and parameters. ZapiszDane yields the main insert first,
 * then the geometry insert only when a geometry is set.
 */
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using System;
using System.Linq.Expressions;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {

    public class EGBJednostkaEwidencyjna : EGBOgolnyObiektBaza<EGBJednostkaEwidencyjna>, IEGBJednostkaEwidencyjna {
        public const string TABELA = "JEDNOSTKI_TMP";
        public const string TABELA_GEOM = "JEDNOSTKI_GEOM2000_TMP";


        public string KODJEDN { get; set; }
        public string NAZWAJEDN { get; set; }
        public string ETYKIETA { get; set; }
        public Klient.UDT.MDSYS.SDO_GEOMETRY GEOMETRIA_2000 { get; set; }
        public long IDSTREFY { get; set; }

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The query text is built here, but the parameters come from a delegate, so property
            // values are read when the caller invokes it, not when this item is yielded.
            yield return new DaneWykonania()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };

            // When GEOMETRIA_2000 is null, IDSTREFY is not saved at all, because only the geometry
            // map holds it.
            if (GEOMETRIA_2000 != null) {
                yield return new DaneWykonania()
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
                    TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this)
                };
            }
        }

        public EGBJednostkaEwidencyjna() { }

        
        /// <summary>
        /// The shared base fields come first, then the main-table columns. Lazy runs this setup
        /// once, on the first .Value access, and every instance shares the result.
        /// </summary>
        static Lazy<PolaObiektu<EGBJednostkaEwidencyjna>> pola = ObiektRozszerzenia.UtworzPola<EGBJednostkaEwidencyjna>(pola =>
        {

            pola.InicjujPolaEGBOgolnegoObiektu();

            pola.Dodaj(x => x.KODJEDN);
            pola.Dodaj(x => x.NAZWAJEDN);
            pola.Dodaj(x => x.ETYKIETA);
        });
        static Lazy<PolaObiektu<EGBJednostkaEwidencyjna>> polaGEOM = ObiektRozszerzenia.UtworzPola<EGBJednostkaEwidencyjna>(pola =>
        {

            pola.InicjujPolaObiektuProcesuID();

            pola.Dodaj(x => x.GEOMETRIA_2000);
            pola.Dodaj(x => x.IDSTREFY);
        });

        IEnumerable<OracleParameter> InicjujPola() => pola.Value.UtworzParametry_SQL_INSERT(this);

        IEnumerable<OracleParameter> InicjujPolaGeometria() => polaGEOM.Value.UtworzParametry_SQL_INSERT(this);
    }
}
