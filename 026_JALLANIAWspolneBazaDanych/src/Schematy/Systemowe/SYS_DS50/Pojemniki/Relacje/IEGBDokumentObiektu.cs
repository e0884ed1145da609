/*
 * Read-only link from an object, identified by the IDOBIEKTU and IDKLASYOBIEKTOW pair, to IDDOK.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBDokumentObiektu : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long IDOBIEKTU { get; }

        long IDKLASYOBIEKTOW { get; }

        long IDDOK { get; }
    }
}
