/*
 * Read-only versioned object that exposes the long IDOZNKLASOUZYT reference and the decimal
 * POWEWID value.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBKlasouzytek : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDOZNKLASOUZYT { get; }

        decimal POWEWID { get; }
    }
}
