using System;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie
{
    /// <summary>
    /// Plain class with no DataContract attributes, so it is not part of the service contracts.
    /// Raport holds the text produced by RaportNiezgodnosci.ZapiszJakoJson, and OdczytajZJsona
    /// reads it back.
    /// </summary>
    public class ZleceniePrg
    {       
        public string Id { get; set; } //Global Unique Identifier z Broker.Definicje.Zawiadomienie.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia

        public string StatusZlecenia { get; set; } // status jak w Broker.Definicje.Zawiadomienie EStatusZawiadomienia

        public DateTime DataZlecenia { get; set; } // data i czas utworzenia zlecenia

        public string KomunikatBledu { get; set; } // może być pusty/NULL, gdy nie ma błędu

        public bool FlagaWyslane { get; set; } // w momencie odczytu przez PRG zmienia się na TRUE, co daje informację o tym, że zgłoszenie jest w kolejce do obsłużenia

        public bool Blad { get; set; } // jeżeli wystąpi w momencie wysyłki, otrzymujemy TRUE, FALSE, gdy ok

        public string Raport { get; set; } //JSON Broker.Definicje.Zawiadomienie.Raport.RaportNiezgodnosci
    }
}
