/*
 * Read-only contract that exposes a numeric JEDNOSTKA_ID and a numeric JEDNOSTKA_RODZAJ on top of
 * IEGBObiekt.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBJednostkaRejestrowa : IEGBObiekt
    {
        long JEDNOSTKA_ID { get; }

        long JEDNOSTKA_RODZAJ { get; }
    }
}
