/*
 * Holds one record with two identifiers and writes it as a single INSERT into PODMIOTY_TMP. Unlike
 * the other containers shown, it derives from EGBObiektBaza, and its field list starts from
 * InicjujPolaEGBObiektu; that list is filled once on first access.
 */
using System;
using System.Collections.Generic;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public sealed class EGBPodmiot
        : EGBObiektBaza<EGBPodmiot>, IEGBPodmiot
    {
        #region Pola dostarczone

        public const string TABELA = "PODMIOTY_TMP";

        #endregion

        #region Pola pozyskane

        public long PODMIOT_ID { get; set; }
        public long PODMIOT_RODZAJ { get; set; }

        #endregion

        #region Zapis danych

        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The command is created only when the caller enumerates, and its parameter lambda
            // reads this when it is invoked.
            yield return new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this)
            };
        }

        #endregion
        #region Pola wewnetrzne

        private static Lazy<PolaObiektu<EGBPodmiot>> pola =
            ObiektRozszerzenia.UtworzPola(
                (PolaObiektu<EGBPodmiot> pola) =>
                {
                    // Here pola is the lambda parameter, not the static field of the same name.
                    pola.InicjujPolaEGBObiektu();
                    pola.Dodaj(x => x.PODMIOT_ID);
                    pola.Dodaj(x => x.PODMIOT_RODZAJ);
                });

        #endregion
    }
}
