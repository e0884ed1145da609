/*
 * Read-only link between two long values, DZEW_ID and KLUZ_ID, built on IObiektProcesu.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBKlasouzytekDzialki : IObiektProcesu, IObiekt_ID, IObiekt
    {
        long DZEW_ID { get; }

        long KLUZ_ID { get; }
    }
}
