/*
 * Holds one record with an identifier and a decimal value, and writes it as a single INSERT into
 * the KLASOUZYTNADZ_TMP table. A static field list, filled once on first access, supplies both the
 * SQL text and its parameters.
 */
using System;
using System.Collections.Generic;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public sealed class EGBKlasouzytek
        : EGBOgolnyObiektBaza<EGBKlasouzytek>, IEGBKlasouzytek
    {
        #region Pola dostarczone

        public const string TABELA = "KLASOUZYTNADZ_TMP";

        #endregion

        #region Pola pozyskane

        public long IDOZNKLASOUZYT { get; set; }
        public decimal POWEWID { get; set; }

        #endregion

        #region Zapis danych

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // Parameters come from a lambda that captures this, so they read the property values
            // when the lambda is invoked, not when this command is built.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        #endregion
        #region Pola wewnetrzne

        private static Lazy<PolaObiektu<EGBKlasouzytek>> pola =
            ObiektRozszerzenia.UtworzPola(
                (PolaObiektu<EGBKlasouzytek> pola) =>
                {
                    // Here pola is the lambda parameter being filled, and it hides the static
                    // field of the same name.
                    pola.InicjujPolaEGBOgolnegoObiektu();
                    pola.Dodaj(x => x.IDOZNKLASOUZYT);
                    pola.Dodaj(x => x.POWEWID);
                });

        #endregion
    }
}
