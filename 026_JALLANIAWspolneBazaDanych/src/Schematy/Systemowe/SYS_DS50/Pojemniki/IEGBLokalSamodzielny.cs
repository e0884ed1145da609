/*
 * Read-only versioned object tied to a building through IDBUDYNKU; it mixes plain members with
 * optional ones wrapped in Nieokreslony, and System is imported for DateTimeOffset.
 */
using System;
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBLokalSamodzielny : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDBUDYNKU { get; }

        long IDFUNUZYTLOK { get; }

        string IDENTYFIKATOR { get; }

        string NRLOKALU { get; }

        Nieokreslony<long?> NRKONDYGNACJI { get; }

        Nieokreslony<long?> WARTOSC { get; }

        /// <summary>
        /// DATAWYCENY wraps a nullable DateTimeOffset, so a date carries its offset and is not a
        /// bare DateTime.
        /// </summary>
        Nieokreslony<DateTimeOffset?> DATAWYCENY { get; }

        Nieokreslony<decimal?> POWPOMPRZYN { get; }

        Nieokreslony<string> KW { get; }

        string DODATKOWEINFO { get; }

        /// <summary>
        /// Liczba pomieszczeń przynależnych z atrybutem POMPRZYN={Y}
        /// </summary>
        long LICZBAPOMPRZYN { get; }

        long LICZBAIZB { get; }

        decimal POWUZYT { get; }

        /// <summary>
        /// CZYODREBNANIERUCH is typed as long rather than bool, so any yes/no meaning depends on a
        /// numeric convention kept by implementers.
        /// </summary>
        long CZYODREBNANIERUCH { get; }
    }
}
