/*
 * Read-only versioned object that joins two long person references to a status reference; the
 * interface does not order or rank IDOSOBY1 against IDOSOBY2.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBMalzenstwo : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDSTATUSUOSOBY { get; }

        long IDOSOBY1 { get; }

        long IDOSOBY2 { get; }
    }
}
