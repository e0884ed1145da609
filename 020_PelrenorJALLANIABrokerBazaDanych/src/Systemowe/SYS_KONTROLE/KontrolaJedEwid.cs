/*
 * Links one verification run to one JednostkaEwidencyjnaID and saves the pair as a row of
 * KON_KONTROLA_JEDN_EWID. The constructor fixes both values. ZarejestrujKontroleJednostki then
 * takes a key from KON_KONTROLA_JEDN_EWID_SEQ, stores it in ID, inserts the row with it and
 * returns the key.
 */
using System;
using System.Data;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Diagnostyka;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE
{
    public class KontrolaJedEwid
    {
        /// <summary>
        /// Here the database draws the key itself, with :P0 as the run key and :P1 as the unit
        /// identifier, so this object never learns its ID.
        /// </summary>
        public const string SQL_INSERT = @"INSERT INTO KON_KONTROLA_JEDN_EWID(ID, KONTROLA_ID, ID_JEDNOSTKI_EWID) VALUES (KON_KONTROLA_JEDN_EWID_SEQ.nextval, :P0, :P1)";
        /// <summary>
        /// Used by ZarejestrujKontroleJednostki, which passes its own sequence value as :P0 so that
        /// it can return the key.
        /// </summary>
        public const string SQL_INSERT_MANUAL = @"INSERT INTO KON_KONTROLA_JEDN_EWID(ID, KONTROLA_ID, ID_JEDNOSTKI_EWID) VALUES (:P0, :P1, :P2)";

        public Int64 ID { get; private set; }
        public Int64 KontrolaID { get; private set; }
        public string JednostkaEwidencyjnaID { get; private set; }

        /// <summary>
        /// ID stays 0 until the row is registered.
        /// </summary>
        public KontrolaJedEwid(Int64 pKontrolaId, string pJednostkaEwidencyjnaId)
        {
            KontrolaID = pKontrolaId;
            JednostkaEwidencyjnaID = pJednostkaEwidencyjnaId;
        }

        public Int64 ZarejestrujKontroleJednostki(KontekstPolaczenia kontekst)
        {
            // A second call draws another key and inserts a second row for the same pair.
            ID = PobierzNastepnyIdentyfikatorKontroliJednEwid(kontekst);
            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = SQL_INSERT_MANUAL,
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(ID,
                                                                                        KontrolaID,
                                                                                        JednostkaEwidencyjnaID)
                });
            
            return ID;
        }

        private Int64 PobierzNastepnyIdentyfikatorKontroliJednEwid(KontekstPolaczenia kontekst)
        {
            return kontekst.Pobierz(new DanePobrania<Int64>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = @"SELECT KON_KONTROLA_JEDN_EWID_SEQ.nextval ID FROM DUAL",
                    ObslugaWynikowZapytania = dr =>
                        {
                            // Read's result is ignored because DUAL yields one row; the NUMBER
                            // comes back as decimal and is converted to Int64.
                            dr.Read();
                            return Convert.ToInt64(dr.GetDecimal(dr.GetOrdinal("ID")));
                        }
                });
        }
    }
}
