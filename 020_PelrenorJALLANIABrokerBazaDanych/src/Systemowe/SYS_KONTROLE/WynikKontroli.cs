/*
 * Holds the outcome of one check within a verification run and saves it as a row of
 * KON_WYNIKI_KONTROLI. Status and result arrive as text or as enum values, are kept as Slowniki
 * enums and are written back as their names. ZarejestrujWynikKontroli draws a key from
 * KON_WYNIKI_KONTROLI_SEQ, keeps it in ID, inserts the row including LiczbaObiektow and returns
 * the key.
 */
using System;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE
{
    public class WynikKontroli
    {
        /// <summary>
        /// Here the database supplies the key; :P0 to :P5 are the run key, code, name, status,
        /// result and object count.
        /// </summary>
        public const string SQL_INSERT = @"INSERT INTO KON_WYNIKI_KONTROLI(ID, KONTROLA_ID, KOD_KONTROLI, NAZWA_KONTROLI, STATUS_KONTROLI_KOD, WYNIK_KONTROLI_KOD, LICZBA_OBIEKTOW)
                                           VALUES (KON_WYNIKI_KONTROLI_SEQ.nextval, :P0, :P1, :P2, :P3, :P4, :P5)";

        /// <summary>
        /// This statement has no LICZBA_OBIEKTOW column. ZarejestrujWynikKontroli uses
        /// SQL_INSERT_MANUAL_LICZBA, which also saves LiczbaObiektow.
        /// </summary>
        public const string SQL_INSERT_MANUAL = @"INSERT INTO KON_WYNIKI_KONTROLI(ID, KONTROLA_ID, KOD_KONTROLI, NAZWA_KONTROLI, STATUS_KONTROLI_KOD, WYNIK_KONTROLI_KOD)
                                                  VALUES (:P0, :P1, :P2, :P3, :P4, :P5)";

        /// <summary>
        /// :P0 is the key fetched in advance, followed by the same six values as in SQL_INSERT.
        /// </summary>
        private const string SQL_INSERT_MANUAL_LICZBA = @"INSERT INTO KON_WYNIKI_KONTROLI(ID, KONTROLA_ID, KOD_KONTROLI, NAZWA_KONTROLI, STATUS_KONTROLI_KOD, WYNIK_KONTROLI_KOD, LICZBA_OBIEKTOW)
                                                  VALUES (:P0, :P1, :P2, :P3, :P4, :P5, :P6)";

        /// <summary>
        /// Both fields stay 0 when no text is given. 0 is not a member of either enum, so
        /// ToString() yields "0", and that text is what gets stored.
        /// </summary>
        private Slowniki.EStatusKontroli _status;
        private Slowniki.EWynikKontroli _wynik;

        public Int64 ID { get; private set; }
        public Int64 KontrolaID { get; private set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public Int32 LiczbaObiektow { get; set; }
        public Slowniki.EStatusKontroli Status { get { return _status; } }
        public Slowniki.EWynikKontroli Wynik { get { return _wynik; } }

        public void UstawStatus(string status)
        {
            // A null or empty string keeps the current status, which right after construction is
            // 0.
            if (String.IsNullOrEmpty(status)) return;
            // Parsing is case-sensitive. "PRZERWANO" and "4" both give PRZERWANO, while an unknown
            // name throws ArgumentException; a numeric string outside 1 to 4 is accepted as it is.
            _status = (Slowniki.EStatusKontroli)Enum.Parse(typeof(Slowniki.EStatusKontroli), status);
        }
        public void UstawStatus(Slowniki.EStatusKontroli status)
        {
            _status = status;
        }
        /// <summary>
        /// Same rules as UstawStatus.
        /// </summary>
        public void UstawWynik(string wynik)
        {
            if (String.IsNullOrEmpty(wynik)) return;
            // "BLAD, OSTRZEZENIE" parses to 6, which is not a named member and is stored as "6".
            _wynik = (Slowniki.EWynikKontroli)Enum.Parse(typeof(Slowniki.EWynikKontroli), wynik);
        }
        public void UstawWynik(Slowniki.EWynikKontroli wynik)
        {
            _wynik = wynik;
        }

        /// <summary>
        /// LiczbaObiektow is assigned directly, and only status and result are parsed, so an
        /// unknown name in pStatus or pWynik makes the constructor throw.
        /// </summary>
        public WynikKontroli(Int64 pKontrolaId, string pKod, string pNazwa, string pStatus, string pWynik, Int32 pLiczbaObiektow)
        {
            KontrolaID = pKontrolaId;
            Kod = pKod;
            Nazwa = pNazwa;
            LiczbaObiektow = pLiczbaObiektow;
            UstawStatus(pStatus);
            UstawWynik(pWynik);
        }

        public Int64 ZarejestrujWynikKontroli(KontekstPolaczenia kontekst)
        {
            // Calling this again draws a new key and adds another row.
            ID = PobierzNastepnyIdentyfikatorWynikuKontroli(kontekst);
            // Values map to :P0 to :P6 in the order shown. For example, a Wynik of BLAD_KRYTYCZNY
            // is written as the text "BLAD_KRYTYCZNY", not as 10.
            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = SQL_INSERT_MANUAL_LICZBA,
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(ID,
                                                                                        KontrolaID,
                                                                                        Kod,
                                                                                        Nazwa,
                                                                                        Status.ToString(),
                                                                                        Wynik.ToString(),
                                                                                        LiczbaObiektow)
                });
            
            return ID;
        }

        private Int64 PobierzNastepnyIdentyfikatorWynikuKontroli(KontekstPolaczenia kontekst)
        {
            return kontekst.Pobierz(new DanePobrania<Int64>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = @"SELECT KON_WYNIKI_KONTROLI_SEQ.nextval ID FROM DUAL",
                    ObslugaWynikowZapytania = dr =>
                        {
                            // Read's result is ignored because DUAL yields one row; the decimal
                            // NUMBER is converted to Int64.
                            dr.Read();
                            return Convert.ToInt64(dr.GetDecimal(dr.GetOrdinal("ID")));
                        }
                });
        }
    }
}
