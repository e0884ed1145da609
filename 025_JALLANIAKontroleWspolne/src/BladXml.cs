/*
 * Holds one validation problem: where it occurred, its message and severity, and the identifiers
 * of the object being read when it was reported.
 */
using System;

namespace JALLANIA.Kontrole.Wspolne
{
    public class BladXml
    {
        public int NumerLinii { get; set; }
        public int PozycjaWLinii { get; set; }
        public string Blad { get; set; }
        public TypBleduXml Typ { get; set; }
        public string RodzajObiektu { get; set; }
        public string LokalnyId { get; set; }
        public string PrzestrzenNazw { get; set; }
        public DateTime? IdWersji { get; set; }
    }
}
