/*
 * Read-only versioned object with string descriptors and two non-nullable DateTimeOffset dates;
 * these dates cannot be null, unlike the dates wrapped in Nieokreslony elsewhere.
 */
using System;
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBOperatTechniczny : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        string IDENTYFIKATORPZGIK { get; }

        string OPISOPERATU { get; }

        DateTimeOffset DATASPORZADZENIA { get; }

        DateTimeOffset DATAPRZYJECIA { get; }

        string NAZWATWORCY { get; }
    }
}
