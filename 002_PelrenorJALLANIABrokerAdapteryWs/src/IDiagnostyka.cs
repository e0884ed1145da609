/*
 * Declares starting a measurement, ending it, and fetching results as integer, string and double
 * tuples.
 */
using System;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    public interface IDiagnostyka
    {
        void RozpocznijPomiar();
        void ZakonczPomiar();
        Tuple<int,string,double>[] PrzekazWynikPomiaru();
    }
}
