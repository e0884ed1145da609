/*
 * Describes a verification run that could not be carried out and inserts it into
 * KON_NIEPOWODZENIA_KONTROLI. The key comes from KON_NIEPOWODZENIA_KONTROLI_SEQ inside the
 * statement, so nothing is returned and the object keeps no ID.
 */
using System;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Diagnostyka;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE
{
    public class NiepowodzenieKontroli
    {
        public DateTime Data { get; set; }
        public string KodSystemu { get; set; }
        public string TozsamoscG2 { get; set; }
        public string Opis { get; set; }

        public void ZarejestrujNiepowodzenieKontroli(KontekstPolaczenia kontekst)
        {
            // Data, KodSystemu, TozsamoscG2 and Opis fill :P0 to :P3 in this order. A Data that
            // was never set is sent as DateTime.MinValue.
            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = @"INSERT INTO KON_NIEPOWODZENIA_KONTROLI(ID, DATA_UTWORZENIA, KOD_SYSTEMU, TOZSAMOSC_G2, OPIS)
                                       VALUES (KON_NIEPOWODZENIA_KONTROLI_SEQ.NEXTVAL, :P0, :P1, :P2, :P3)",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(Data,
                                                                                       KodSystemu,
                                                                                       TozsamoscG2,
                                                                                       Opis)
                });
        }
    }
}
