/*
 * Application-side view of one integrity-verification order, mapped from the service's order by
 * the adapter's UtworzZlecenie with its type resolved to a TypPliku.
 */
using System;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class ZlecenieWeryfikacjiIntegralnosci
    {
        public string Id { get; set; }
        public string NazwaPliku { get; set; }
        public TypPliku TypPliku { get; set; }
        public StatusWeryfikacjiIntegralnosci Status { get; set; }
        public DateTime DataNadaniaStatusu { get; set; }
        public DateTime DataZlecenia { get; set; }
    }
}
