/*
 * Holds one row for the DZIERZAWY_TMP table and writes it as an INSERT. A static, lazily built
 * field map registers the common base-object fields first and then this class's own properties.
 * ZapiszDane reads that map to yield a single INSERT command, with its parameters produced from
 * this instance by a delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    /// <summary>
    /// Ekwiwalent obiektu GESUT: Klasa EGBDzierzawa
    /// </summary>
    public sealed class EGBDzierzawa : EGBOgolnyObiektBaza<EGBDzierzawa>, IEGBDzierzawa
    {
        public const string TABELA = "DZIERZAWY_TMP";

        /* Pola */
        public string IDENTYFIKATOR { get; set; }
        public string OPISPRAWA { get; set; }
        public decimal POWGRUNTOW { get; set; }
        public DateTimeOffset WAZNY_OD { get; set; }
        public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<DateTimeOffset?> WAZNY_DO { get; set; }

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The parameter delegate captures this, so property values are read when the delegate
            // is invoked, not when the iterator is enumerated.
            yield return
                new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                    TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
                };
        }

        private static System.Lazy<PolaObiektu<EGBDzierzawa>> pola = ObiektRozszerzenia.UtworzPola<EGBDzierzawa>(pola =>
        {
            /* EGBOgolnyObiekt */
            pola.InicjujPolaEGBOgolnegoObiektu<EGBDzierzawa>();
            /* EGBDzierzawa */
            pola.Dodaj(x => x.IDENTYFIKATOR);
            pola.Dodaj(x => x.OPISPRAWA);
            pola.Dodaj(x => x.POWGRUNTOW);
            // Only the two date properties pass DaneWykonania.KonwertujParametr. WAZNY_DO, whose
            // type is the Nieokreslony wrapper, is registered with Dodaj_NO rather than Dodaj.
            pola.Dodaj(x => x.WAZNY_OD, DaneWykonania.KonwertujParametr);
            pola.Dodaj_NO(x => x.WAZNY_DO, DaneWykonania.KonwertujParametr);
        }
        );
    }
}
