/*
 * Contract: run preprocessing on a file path, then dispose to clean up.
 */
using System;

namespace JALLANIA.Broker.Preprocessing
{
    public interface IGmlPreprocessing : IDisposable
    {
        string Uruchom(string lokalizacjaPlikuZawiadomienia);
    }
}
