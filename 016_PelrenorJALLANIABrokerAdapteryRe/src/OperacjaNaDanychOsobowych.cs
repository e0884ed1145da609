/*
 * Carries a person id and an operation kind, which KlientInterfejsu maps to the service type.
 */
using System;

namespace Pelrenor.JALLANIA.Broker.Adaptery.RejestrOperacjiBiznesowych
{
    public class OperacjaNaDanychOsobowych
    {
        public Int64 IdOsobyFiz {get; set;}
        public RodzajOperacjiNaDanychOsobowych RodzajOperacji { get; set; }
    }
}
