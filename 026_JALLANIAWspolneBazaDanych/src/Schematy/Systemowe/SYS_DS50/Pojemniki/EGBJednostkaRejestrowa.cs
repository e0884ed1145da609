/*
 * Defines two record types that each save themselves as one INSERT into their own table. Each
 * class builds a static, lazily created field list once, and ZapiszDane asks that same list for
 * both the SQL text and the parameters. The first type adds two fields to the process-ID pair. The
 * second adds eight fields to the wider set used for general EGB objects.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
// ReSharper disable RedundantNameQualifier
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public sealed class EGBJednostkaRejestrowa : EGBObiektBaza<EGBJednostkaRejestrowa>, IEGBJednostkaRejestrowa
    {
        public const string TABELA = "JEDNOSTKIREJ_TMP";

        public long            JEDNOSTKA_ID         {get; set;}
        public long            JEDNOSTKA_RODZAJ     {get; set;}

        /// <summary>
        /// Yields a single plain-text statement. The parameters come from a delegate, so they read
        /// the property values when that delegate is invoked, not when this iterator runs.
        /// </summary>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            yield return new DaneWykonania
            {
                TypZapytania            = TypZapytania.Tekst,
                Zapytanie               = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania =
                    () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        /// <summary>
        /// Built once per type on the first access to Value and shared by all instances. The base
        /// pair (PROC_ID, then ID) is registered before this class's own two fields.
        /// </summary>
        private static Lazy<PolaObiektu<EGBJednostkaRejestrowa>> pola = ObiektRozszerzenia.UtworzPola<EGBJednostkaRejestrowa>(pola =>
        {
            pola.InicjujPolaEGBObiektu();
            pola.Dodaj(x => x.JEDNOSTKA_ID);
            pola.Dodaj(x => x.JEDNOSTKA_RODZAJ);
        });
    }

    public sealed class EGBJednostkaRejestrowaObiektu : EGBOgolnyObiektBaza<EGBJednostkaRejestrowaObiektu>, IEGBJednostkaRejestrowaObiektu
    {
        public const string TABELA = "JEDNREJ_TMP";

        public long            RODZJEDNREJ          {get; set;}
        public string          IDENTYFIKATOR        {get; set;}
        public long            NRJEDNREJ            {get; set;}
        public long?           IDRODZGOSP           {get; set;}
        public long            IDOBREBU             {get; set;}
        public long?           LICZNIK_UWNW         {get; set;}
        public long?           MIANOWNIK_UWNW       {get; set;}
        public long?           IDJEDNREJZWIAZANEJ   {get; set;}

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            yield return new DaneWykonania
            {
                TypZapytania            = TypZapytania.Tekst,
                Zapytanie               = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania =
                    () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        /// <summary>
        /// Starts from the ten fields of a general EGB object (process, version dates, IIP fields
        /// and change ids), then adds eight of its own, giving eighteen in all.
        /// </summary>
        private static Lazy<PolaObiektu<EGBJednostkaRejestrowaObiektu>> pola = ObiektRozszerzenia.UtworzPola<EGBJednostkaRejestrowaObiektu>(pola =>
        {
            pola.InicjujPolaEGBOgolnegoObiektu();
            pola.Dodaj(x => x.RODZJEDNREJ       );
            pola.Dodaj(x => x.IDENTYFIKATOR     );
            pola.Dodaj(x => x.NRJEDNREJ         );
            pola.Dodaj(x => x.IDRODZGOSP        );
            pola.Dodaj(x => x.IDOBREBU          );
            pola.Dodaj(x => x.LICZNIK_UWNW      );
            pola.Dodaj(x => x.MIANOWNIK_UWNW    );
            pola.Dodaj(x => x.IDJEDNREJZWIAZANEJ);
        });
    }
}
