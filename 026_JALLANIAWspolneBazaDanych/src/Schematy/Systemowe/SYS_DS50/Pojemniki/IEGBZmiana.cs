/*
 * Read-only object that is versioned but, unlike its neighbours, does not extend IEGBOgolnyObiekt;
 * it exposes two strings and two required DateTimeOffset values.
 */
using System;
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBZmiana : IEGBObiektWersjonowany, IEGBObiekt
    {
        string NRZMIANY { get; }

        string OPISZMIANY { get; }

        DateTimeOffset DATAPRZYJZGLZM { get; }

        DateTimeOffset DATAAKCEPTZM { get; }
    }
}
