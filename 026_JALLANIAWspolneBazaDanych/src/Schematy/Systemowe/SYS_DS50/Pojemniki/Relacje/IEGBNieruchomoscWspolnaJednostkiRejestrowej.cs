/*
 * Read-only link pairing IDBUDYNKU with IDJEDNREJ, without the IDKLASYOBIEKTOW member that the
 * more general link interfaces carry.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBNieruchomoscWspolnaJednostkiRejestrowej : IObiektProcesu, IObiekt_ID, IObiekt
    {

        long IDBUDYNKU { get; }

        long IDJEDNREJ { get; }
    }
}
