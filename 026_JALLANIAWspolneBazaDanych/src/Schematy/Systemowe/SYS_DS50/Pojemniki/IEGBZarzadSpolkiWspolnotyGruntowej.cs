/*
 * Read-only versioned object with a string NAZWA and a long IDSPOLKIWSPGR.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBZarzadSpolkiWspolnotyGruntowej : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        string NAZWA { get; }

        long IDSPOLKIWSPGR { get; }
    }
}
