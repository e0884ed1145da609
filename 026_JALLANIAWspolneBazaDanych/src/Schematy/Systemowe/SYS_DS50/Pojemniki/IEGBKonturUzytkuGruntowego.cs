/*
 * Read-only versioned object that carries a long IDOBREBU, a string identifier, a label and an
 * SDO_GEOMETRY geometry, and declares no Nieokreslony members.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBKonturUzytkuGruntowego : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDOBREBU { get; }

        string IDENTYFIKATOR { get; }

        long IDOZNKONTURUUZ { get; }

        string ETYKIETA { get; }

        SDO_GEOMETRY GEOMETRIA_2000 { get; }


    }
}
