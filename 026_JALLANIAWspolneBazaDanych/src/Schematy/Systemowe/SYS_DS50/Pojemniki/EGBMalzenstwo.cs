/*
 * Maps one row of MALZENSTWA_TMP, made of the shared base fields plus IDSTATUSUOSOBY, IDOSOBY1 and
 * IDOSOBY2, and yields the single INSERT that saves it. The query text comes from a lazily built
 * static field map, and the parameters come from a delegate that reads this instance when invoked.
 */
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using System;
using System.Linq.Expressions;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {


    public sealed class EGBMalzenstwo : EGBOgolnyObiektBaza<EGBMalzenstwo>, IEGBMalzenstwo {
        public const string TABELA = "MALZENSTWA_TMP";

        public long IDSTATUSUOSOBY { get; set; }
        public long IDOSOBY1 { get; set; }
        public long IDOSOBY2 { get; set; }

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            yield return new DaneWykonania()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        public EGBMalzenstwo() { }

        /// <summary>
        /// This map is built once, on the first .Value access, and all instances share it. Any
        /// property added to the class must be registered here to be saved.
        /// </summary>
        static Lazy<PolaObiektu<EGBMalzenstwo>> pola = ObiektRozszerzenia.UtworzPola<EGBMalzenstwo>(pola =>
        {

            pola.InicjujPolaEGBOgolnegoObiektu();

            pola.Dodaj(x => x.IDSTATUSUOSOBY);
            pola.Dodaj(x => x.IDOSOBY1);
            pola.Dodaj(x => x.IDOSOBY2);
        });
    }
}
