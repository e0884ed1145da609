/*
 * Read-only link between IDBUDYNKU and IDDZIALKI; DZIALKAGLOWNA is a long rather than a bool, so
 * its flag values follow a numeric convention.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBDzialkaBudynku : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDBUDYNKU { get; }

        long IDDZIALKI { get; }

        long DZIALKAGLOWNA { get; }
    }
}
