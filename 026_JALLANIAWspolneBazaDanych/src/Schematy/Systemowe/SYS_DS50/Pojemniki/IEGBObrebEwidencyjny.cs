/*
 * Read-only versioned object with a string identifier, code and name, a long IDJEDNOSTKI, a label
 * and an SDO_GEOMETRY geometry; KODOBREBU is kept as text rather than as a number.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBObrebEwidencyjny : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        string IDENTYFIKATOR { get; }

        string KODOBREBU { get; }

        string NAZWAOBREBU { get; }

        long IDJEDNOSTKI { get; }

        string ETYKIETA { get; }

        SDO_GEOMETRY GEOMETRIA_2000 { get; }

    }
}
