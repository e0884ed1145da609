/*
 * Read-only link from an IDOBIEKTU and IDKLASYOBIEKTOW pair to IDJEDNREJ; the same interface name
 * exists in the parent Pojemniki namespace, so importing both namespaces makes the name ambiguous.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBJednostkaRejestrowaObiektu : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDOBIEKTU { get; }

        long IDKLASYOBIEKTOW { get; }

        long IDJEDNREJ { get; }
    }
}
