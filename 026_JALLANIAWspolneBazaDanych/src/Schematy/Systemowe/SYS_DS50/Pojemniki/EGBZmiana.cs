/*
 * Holds one row for ZMIANY_TMP and writes it as an INSERT. Unlike the other INSERT containers
 * here, it derives from EGBObiektWersjonowanyBaza and seeds its field map with
 * InicjujPolaEGBObiektuWersjonowanego, so its inherited fields differ. Its four own properties are
 * added after those fields. ZapiszDane then yields one INSERT whose parameters a delegate reads
 * from this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    /// <summary>
    /// Ekwiwalent obiektu GESUT: Klasa EGBZmiana
    /// </summary>
    public sealed class EGBZmiana : EGBObiektWersjonowanyBaza<EGBZmiana>, IEGBZmiana
    {
		public const string TABELA = "ZMIANY_TMP";

        /* Pola */
        public string NRZMIANY { get; set; }
        public string OPISZMIANY { get; set; }
        public DateTimeOffset DATAPRZYJZGLZM { get; set; }
        public DateTimeOffset DATAAKCEPTZM { get; set; }

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            yield return
                new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                    TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
                };
        }

        private static System.Lazy<PolaObiektu<EGBZmiana>> pola = ObiektRozszerzenia.UtworzPola<EGBZmiana>(pola =>
        {
            /* EGBObiektWersjonowany */
            pola.InicjujPolaEGBObiektuWersjonowanego<EGBZmiana>();
            /* EGBZmiana */
            pola.Dodaj(x => x.NRZMIANY);
            pola.Dodaj(x => x.OPISZMIANY);
            // DATAPRZYJZGLZM and DATAAKCEPTZM are plain DateTimeOffset and pass
            // DaneWykonania.KonwertujParametr, as WAZNY_OD does in EGBDzierzawa.
            pola.Dodaj(x => x.DATAPRZYJZGLZM, DaneWykonania.KonwertujParametr);
            pola.Dodaj(x => x.DATAAKCEPTZM, DaneWykonania.KonwertujParametr);
        }
        );
    }
}
