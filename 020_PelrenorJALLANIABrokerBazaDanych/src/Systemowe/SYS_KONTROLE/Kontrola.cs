/*
 * Holds the summary of one verification run on a file and saves it as a row of KON_KONTROLA.
 * ZarejestrujWynikKontroli first draws a key from KON_KONTROLA_SEQ and keeps it in ID. It then
 * inserts all properties and returns the key, which KontrolaJedEwid, KontrolaObreby and
 * WynikKontroli accept as their KontrolaID. The caller supplies the context and decides when to
 * commit.
 */
using System;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Diagnostyka;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE
{
    public class Kontrola
    {
        /// <summary>
        /// 0 until ZarejestrujWynikKontroli assigns it.
        /// </summary>
        public Int64 ID { get; private set; }
        /// <summary>
        /// Stored by its enum name; for example, ETypPliku.Egib2Nkw is written as the text
        /// Egib2Nkw.
        /// </summary>
        public Slowniki.ETypPliku TypPliku { get; set; }
        public string NazwaPliku { get; set; }
        public string NazwaSzablonuKontroli { get; set; }
        public string SumaKontrolna { get; set; }
        public DateTime DataWykonania { get; set; }
        public string KodSystemu { get; set; }
        public string TozsamoscG2 { get; set; }
        /// <summary>
        /// Saved as given; unlike in WynikKontroli, the status here is plain text and is not parsed
        /// into EStatusKontroli.
        /// </summary>
        public string StatusKontroli { get; set; }
        public Int64 LiczbaWeryOgolem { get; set; }
        public Int64 LiczbaWeryPrzerwanych { get; set; }
        public Int64 LiczbaWeryNiePrzeprowadzonych { get; set; }
        public Int64 LiczbaWeryPrzeprowadzonych { get; set; }
        public Int64 LiczbaWeryPrzeprowPozytywanie { get; set; }
        public Int64 LiczbaWeryPrzeprowBlad { get; set; }
        public Int64 LiczbaWeryPrzeprowBladKrytyczny { get; set; }
        public Int64 LiczbaWeryPrzeprowOstrzezenie { get; set; }

        public Int64 ZarejestrujWynikKontroli(KontekstPolaczenia kontekst)
        {
            // The key is taken before the insert, so a failed insert still uses up a sequence
            // value and leaves ID set.
            ID = PobierzNastepnyIdentyfikatorKontroli(kontekst);
            // The seventeen values are listed in the same order as the columns and the
            // placeholders :P0 to :P16, so a new column needs its value at the same position. The
            // lambda reads the properties when it runs, not when DaneWykonania is built.
            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = @"INSERT INTO KON_KONTROLA(ID, TYP_PLIKU_KOD, NAZWA_PLIKU, NAZWA_SZABLONU_KONTROLI, SUMA_KONTROLNA, DATA_WYKONANIA,
                                                            KOD_SYSTEMU, TOZSAMOSC_G2, STATUS_KONTROLI_KOD, LICZBA_KONTRL_OGOLEM,
                                                            LICZBA_KONTRL_PRZERWANYCH, LICZBA_KONTRL_NIE_PRZEPROWADZ, LICZBA_KONTRL_PRZEPROWADZONYCH,
                                                            LICZBA_KONTRL_PRZEPROW_POZYTYW, LICZBA_KONTRL_PRZEPROW_BLAD,
                                                            LICZBA_KONTRL_PRZEPROW_BLAD_KR, LICZBA_KONTRL_PRZEPROW_OSTRZEZ)
                                       VALUES (:P0, :P1, :P2, :P3, :P4, :P5, :P6, :P7, :P8, :P9, :P10, :P11, :P12, :P13, :P14, :P15, :P16)",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(ID,
                                                                                        TypPliku.ToString(),
                                                                                        NazwaPliku,
                                                                                        NazwaSzablonuKontroli,
                                                                                        SumaKontrolna,
                                                                                        DataWykonania,
                                                                                        KodSystemu,
                                                                                        TozsamoscG2,
                                                                                        StatusKontroli,
                                                                                        LiczbaWeryOgolem,
                                                                                        LiczbaWeryPrzerwanych,
                                                                                        LiczbaWeryNiePrzeprowadzonych,
                                                                                        LiczbaWeryPrzeprowadzonych,
                                                                                        LiczbaWeryPrzeprowPozytywanie,
                                                                                        LiczbaWeryPrzeprowBlad,
                                                                                        LiczbaWeryPrzeprowBladKrytyczny,
                                                                                        LiczbaWeryPrzeprowOstrzezenie)
                });

            return ID;
        }

        /// <summary>
        /// Each call advances KON_KONTROLA_SEQ by one, so keys are unique but may have gaps.
        /// </summary>
        private Int64 PobierzNastepnyIdentyfikatorKontroli(KontekstPolaczenia kontekst)
        {
            return kontekst.Pobierz(new DanePobrania<Int64>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"SELECT KON_KONTROLA_SEQ.nextval ID FROM DUAL",
                ObslugaWynikowZapytania = dr =>
                    {
                        // The result of Read is not checked; the query on DUAL returns one row.
                        dr.Read();
                        // Oracle returns the sequence as a NUMBER, which is read as decimal and
                        // narrowed to Int64. A value beyond the Int64 range throws
                        // OverflowException.
                        return Convert.ToInt64(dr.GetDecimal(dr.GetOrdinal("ID")));
                    }
            });
        }
    }
}
