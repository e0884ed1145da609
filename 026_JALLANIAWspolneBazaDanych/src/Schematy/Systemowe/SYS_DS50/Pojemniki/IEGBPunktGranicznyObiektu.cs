/*
 * Read-only link built on IObiektProcesu rather than the versioned base, holding only the
 * IDPUNKTUGR reference.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBPunktGranicznyObiektu : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDPUNKTUGR { get; }
    }
}
