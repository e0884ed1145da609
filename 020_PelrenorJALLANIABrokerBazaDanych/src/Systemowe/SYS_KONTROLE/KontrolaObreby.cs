/*
 * Records that a verification run covered one ObrebID and saves the pair as a row of
 * KON_KONTROLA_OBREBY. ZarejestrujKontroleObrebu first gets a key from KON_KONTROLA_OBREBY_SEQ and
 * keeps it in ID. It then inserts ID, KontrolaID and ObrebID and returns the key; the caller owns
 * the context and its commit.
 */
using System;
using System.Data;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Diagnostyka;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE
{
    public class KontrolaObreby
    {
        /// <summary>
        /// An alternative statement where the sequence fills ID inside the insert, taking only :P0
        /// and :P1.
        /// </summary>
        public const string SQL_INSERT = @"INSERT INTO KON_KONTROLA_OBREBY(ID, KONTROLA_ID, ID_OBREBU) VALUES (KON_KONTROLA_OBREBY_SEQ.nextval, :P0, :P1)";
        /// <summary>
        /// The placeholders are :P0 ID, :P1 KontrolaID and :P2 ObrebID, matching the order of the
        /// parameters built below.
        /// </summary>
        public const string SQL_INSERT_MANUAL = @"INSERT INTO KON_KONTROLA_OBREBY(ID, KONTROLA_ID, ID_OBREBU) VALUES (:P0, :P1, :P2)";

        public Int64 ID { get; private set; }
        public Int64 KontrolaID { get; private set; }
        public string ObrebID { get; private set; }

        public KontrolaObreby(Int64 pKontroliId, string pObrebId)
        {
            KontrolaID = pKontroliId;
            ObrebID = pObrebId;
        }

        public Int64 ZarejestrujKontroleObrebu(KontekstPolaczenia kontekst)
        {
            // Fetching the key separately lets the method return it. Every call uses up one
            // sequence value, even if the insert then fails.
            ID = PobierzNastepnyIdentyfikatorKontroliObrebow(kontekst);
            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = SQL_INSERT_MANUAL,
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(ID,
                                                                                        KontrolaID,
                                                                                        ObrebID)
                });

            return ID;
        }

        private Int64 PobierzNastepnyIdentyfikatorKontroliObrebow(KontekstPolaczenia kontekst)
        {
            // Reads the single ID column of the DUAL row as decimal, the type Oracle reports for
            // NUMBER, and converts it to Int64.
            return kontekst.Pobierz(new DanePobrania<Int64>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"SELECT KON_KONTROLA_OBREBY_SEQ.nextval ID FROM DUAL",
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(dr.GetOrdinal("ID")));
                }
            });
        }
    }
}
