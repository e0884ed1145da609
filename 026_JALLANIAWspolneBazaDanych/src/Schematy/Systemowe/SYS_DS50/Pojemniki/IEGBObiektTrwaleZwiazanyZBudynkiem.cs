/*
 * Read-only versioned object attached to a building through IDBUDYNKU, with a kind reference, a
 * label string and an SDO_GEOMETRY geometry.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBObiektTrwaleZwiazanyZBudynkiem : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDBUDYNKU { get; }

        long IDRODZAJOTZB { get; }

        string ETYKIETA { get; }

        SDO_GEOMETRY GEOMETRIA_2000 { get; }
    }
}
