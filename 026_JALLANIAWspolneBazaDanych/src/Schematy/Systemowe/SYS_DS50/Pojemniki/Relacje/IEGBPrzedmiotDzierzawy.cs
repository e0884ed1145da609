/*
 * Read-only link from an IDOBIEKTU and IDKLASYOBIEKTOW pair to IDDZIERZ, with CZYCZESCDZIALKI held
 * as a long rather than a bool.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBPrzedmiotDzierzawy : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDOBIEKTU { get; }

        long IDKLASYOBIEKTOW { get; }

        long IDDZIERZ { get; }

        long CZYCZESCDZIALKI { get; }
    }
}
