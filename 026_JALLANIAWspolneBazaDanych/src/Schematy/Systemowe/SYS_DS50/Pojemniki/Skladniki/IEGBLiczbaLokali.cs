/*
 * Read-only record keyed by IDBUDYNKU with eleven nullable long counters, LICZBA_M1 through
 * LICZBA_M10 plus LICZBA_M_PONAD10.
 */
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Skladniki
{
    public interface IEGBLiczbaLokali : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDBUDYNKU { get; }

        /// <summary>
        /// Each counter is long?, so null stays distinct from zero; summing the counters needs a
        /// rule for nulls, because in C# 2 + null yields null.
        /// </summary>
        long? LICZBA_M1 { get; }

        long? LICZBA_M2 { get; }

        long? LICZBA_M3 { get; }

        long? LICZBA_M4 { get; }

        long? LICZBA_M5 { get; }

        long? LICZBA_M6 { get; }

        long? LICZBA_M7 { get; }

        long? LICZBA_M8 { get; }

        long? LICZBA_M9 { get; }

        long? LICZBA_M10 { get; }

        long? LICZBA_M_PONAD10 { get; }
    }
}
