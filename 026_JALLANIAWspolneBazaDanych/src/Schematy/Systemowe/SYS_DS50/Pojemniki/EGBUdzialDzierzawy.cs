/*
 * Holds one row for the UDZIALYDZIERZ_TMP table and writes it as an INSERT, in the same pattern as
 * EGBDzierzawa. The lazy static field map lists the common base fields and then this class's five
 * properties. ZapiszDane yields one command whose SQL text and parameter delegate both come from
 * that map.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    /// <summary>
    /// Ekwiwalent obiektu GESUT: Klasa EGBUdzialDzierzawy
    /// </summary>
    public sealed class EGBUdzialDzierzawy : EGBOgolnyObiektBaza<EGBUdzialDzierzawy>, IEGBUdzialDzierzawy
    {
        public const string TABELA = "UDZIALYDZIERZ_TMP";

        /* Pola */
        public long IDDZIERZ { get; set; }
        public long IDPODMIOTUEW { get; set; }
        public string UDZIAL { get; set; }
        public decimal UDZIALLICZ { get; set; }
        public decimal UDZIALMIAN { get; set; }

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

        /// <summary>
        /// The map is built once, on the first read of pola.Value, and is shared by all instances.
        /// The long members name the type argument on Dodaj explicitly, while the string and
        /// decimal members leave it to inference.
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBUdzialDzierzawy>> pola = ObiektRozszerzenia.UtworzPola<EGBUdzialDzierzawy>(pola =>
        {
            /* EGBOgolnyObiekt */
            pola.InicjujPolaEGBOgolnegoObiektu<EGBUdzialDzierzawy>();
            /* EGBUdzialDzierzawy */
            pola.Dodaj<long>(x => x.IDDZIERZ);
            pola.Dodaj<long>(x => x.IDPODMIOTUEW);
            pola.Dodaj(x => x.UDZIAL);
            pola.Dodaj(x => x.UDZIALLICZ);
            pola.Dodaj(x => x.UDZIALMIAN);
        }
        );
    }
}
