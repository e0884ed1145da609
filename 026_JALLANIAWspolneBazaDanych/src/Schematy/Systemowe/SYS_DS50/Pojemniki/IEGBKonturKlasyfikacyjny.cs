/*
 * Read-only versioned object with an SDO_GEOMETRY geometry, in which IDTYPUGLEBY is the only
 * member wrapped in Nieokreslony; the rest are plain longs and strings.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBKonturKlasyfikacyjny : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDOBREBU { get; }

        string IDENTYFIKATOR { get; }

        long IDOZNKONTURUKL { get; }

        Nieokreslony<long?> IDTYPUGLEBY { get; }

        string ETYKIETA { get; }

        SDO_GEOMETRY GEOMETRIA_2000 { get; }
    }
}
