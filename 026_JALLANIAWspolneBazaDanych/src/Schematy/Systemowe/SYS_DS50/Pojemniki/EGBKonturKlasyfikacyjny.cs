/*
 * Holds one contour record and writes it as two INSERT commands: its descriptive columns go into
 * KONTURYKL_TMP, and its geometry with a zone identifier goes into KONTURYKL_GEOM2000_TMP. Each
 * table has its own static field list, filled once on first access, which builds that table's SQL
 * text and parameters. The iterator yields the main-table command first and the geometry command
 * second, and builds neither until the caller enumerates it.
 */
using System;
using System.Collections.Generic;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public sealed class EGBKonturKlasyfikacyjny
        : EGBOgolnyObiektBaza<EGBKonturKlasyfikacyjny>, IEGBKonturKlasyfikacyjny
    {
        #region Pola dostarczone

        public const string TABELA = "KONTURYKL_TMP";
        public const string TABELA_GEOM = "KONTURYKL_GEOM2000_TMP";

        #endregion

        #region Pola pozyskane

        public long IDOBREBU { get; set; }
        public string IDENTYFIKATOR { get; set; }
        public long IDOZNKONTURUKL { get; set; }
        public Nieokreslony<long?> IDTYPUGLEBY { get; set; }
        public string ETYKIETA { get; set; }
        public SDO_GEOMETRY GEOMETRIA_2000 { get; set; }
        public long IDSTREFY { get; set; }

        #endregion

        #region Zapis danych

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The parameter lambda captures this, so values are read when the caller invokes it,
            // not when this object is created.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
            // The second command draws both its query text and its parameters from polaGEOM, not
            // from pola.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
                TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        #endregion

        #region Pola wewnetrzne

        private static Lazy<PolaObiektu<EGBKonturKlasyfikacyjny>> pola =
            ObiektRozszerzenia.UtworzPola(
                (PolaObiektu<EGBKonturKlasyfikacyjny> pola) =>
                {
                    pola.InicjujPolaEGBOgolnegoObiektu();
                    pola.Dodaj(x => x.IDOBREBU);
                    pola.Dodaj(x => x.IDENTYFIKATOR);
                    pola.Dodaj(x => x.IDOZNKONTURUKL);
                    // IDTYPUGLEBY is the only property of type Nieokreslony<long?>, and the only
                    // one registered through Dodaj_NO instead of Dodaj.
                    pola.Dodaj_NO(x => x.IDTYPUGLEBY);
                    pola.Dodaj(x => x.ETYKIETA);
                });

        private static Lazy<PolaObiektu<EGBKonturKlasyfikacyjny>> polaGEOM =
            ObiektRozszerzenia.UtworzPola(
                (PolaObiektu<EGBKonturKlasyfikacyjny> pola) =>
                {
                    // The geometry list starts from InicjujPolaObiektuProcesuID, not from
                    // InicjujPolaEGBOgolnegoObiektu as pola does. Inside this lambda, pola is the
                    // parameter and hides the static field.
                    pola.InicjujPolaObiektuProcesuID();
                    pola.Dodaj(x => x.GEOMETRIA_2000);
                    pola.Dodaj(x => x.IDSTREFY);
                });

        #endregion
    }
}
