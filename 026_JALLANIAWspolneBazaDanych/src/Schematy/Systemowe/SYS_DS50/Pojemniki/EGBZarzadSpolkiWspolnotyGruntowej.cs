/*
 * Holds one row for the ZARZADSWG_TMP table and writes it as an INSERT. The row has the common
 * base fields plus IDSPOLKIWSPGR and NAZWA. ZapiszDane yields one command whose SQL comes from the
 * lazy static map and whose parameters a delegate reads from this instance.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    /// <summary>
    /// Ekwiwalent obiektu GESUT: Klasa EGBZarzadSpolkiWspolnotyGruntowej
    /// </summary>
    public sealed class EGBZarzadSpolkiWspolnotyGruntowej : EGBOgolnyObiektBaza<EGBZarzadSpolkiWspolnotyGruntowej>, IEGBZarzadSpolkiWspolnotyGruntowej
    {
        public const string TABELA = "ZARZADSWG_TMP";

        /* Pola */
        public long IDSPOLKIWSPGR { get; set; }
        public string NAZWA { get; set; }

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
        /// InicjujPolaEGBOgolnegoObiektu runs before the two Dodaj calls, so the inherited fields
        /// are registered ahead of IDSPOLKIWSPGR (long, explicit type argument) and NAZWA (string).
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBZarzadSpolkiWspolnotyGruntowej>> pola = ObiektRozszerzenia.UtworzPola<EGBZarzadSpolkiWspolnotyGruntowej>(pola =>
        {
            /* EGBOgolnyObiekt */
            pola.InicjujPolaEGBOgolnegoObiektu<EGBZarzadSpolkiWspolnotyGruntowej>();
            /* EGBZarzadSpolkiWspolnotyGruntowej */
            pola.Dodaj<long>(x => x.IDSPOLKIWSPGR);
            pola.Dodaj(x => x.NAZWA);
        }
        );
    }
}
