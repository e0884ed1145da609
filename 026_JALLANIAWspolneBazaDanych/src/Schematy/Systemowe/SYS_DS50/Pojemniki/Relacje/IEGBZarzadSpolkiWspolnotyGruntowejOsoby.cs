/*
 * Read-only link pairing IDOSOBYFIZ with IDZARZADSWG, built on IObiektProcesu rather than the
 * versioned base.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBZarzadSpolkiWspolnotyGruntowejOsoby : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDOSOBYFIZ { get; }

        long IDZARZADSWG { get; }
    }
}
