/*
 * Holds one contour record and writes it as two INSERT commands: its descriptive columns go into
 * KONTURYUZ_TMP, and its geometry with a zone identifier goes into KONTURYUZ_GEOM2000_TMP. Each
 * table has its own static field list, filled once on first access, which yields both the SQL text
 * and the parameters. The iterator yields the main-table command before the geometry command and
 * builds neither until it is enumerated.
 */
using System;
using System.Collections.Generic;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public sealed class EGBKonturUzytkuGruntowego
        : EGBOgolnyObiektBaza<EGBKonturUzytkuGruntowego>, IEGBKonturUzytkuGruntowego
    {
        #region Pola dostarczone

        public const string TABELA = "KONTURYUZ_TMP";
        public const string TABELA_GEOM = "KONTURYUZ_GEOM2000_TMP";

        #endregion

        #region Pola pozyskane

        public long IDOBREBU { get; set; }
        public string IDENTYFIKATOR { get; set; }
        public long IDOZNKONTURUUZ { get; set; }
        public string ETYKIETA { get; set; }
        public SDO_GEOMETRY GEOMETRIA_2000 { get; set; }
        public long IDSTREFY { get; set; }

        #endregion

        #region Zapis danych

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // Parameters are produced by a lambda that captures this, so they reflect the property
            // values at the time the caller invokes it.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
            // GEOMETRIA_2000 and IDSTREFY are registered in polaGEOM, not in pola, so their values
            // reach the database through this command.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
                TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        #endregion

        #region Pola wewnetrzne

        private static Lazy<PolaObiektu<EGBKonturUzytkuGruntowego>> pola =
            ObiektRozszerzenia.UtworzPola(
                (PolaObiektu<EGBKonturUzytkuGruntowego> pola) =>
                {
                    // In this setup lambda, pola is the parameter being filled and hides the
                    // static field of the same name.
                    pola.InicjujPolaEGBOgolnegoObiektu();
                    pola.Dodaj(x => x.IDOBREBU);
                    pola.Dodaj(x => x.IDENTYFIKATOR);
                    pola.Dodaj(x => x.IDOZNKONTURUUZ);
                    pola.Dodaj(x => x.ETYKIETA);
                });

        private static Lazy<PolaObiektu<EGBKonturUzytkuGruntowego>> polaGEOM =
            ObiektRozszerzenia.UtworzPola(
                (PolaObiektu<EGBKonturUzytkuGruntowego> pola) =>
                {
                    // The geometry list starts from InicjujPolaObiektuProcesuID instead of the
                    // base set used for the main table.
                    pola.InicjujPolaObiektuProcesuID();
                    pola.Dodaj(x => x.GEOMETRIA_2000);
                    pola.Dodaj(x => x.IDSTREFY);
                });

        #endregion
    }
}
