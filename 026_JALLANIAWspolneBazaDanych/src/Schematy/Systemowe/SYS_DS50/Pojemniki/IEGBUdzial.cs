/*
 * Read-only versioned object holding long references, a decimal LICZNIK over MIANOWNIK pair, and
 * an optional validity range given as dates wrapped in Nieokreslony.
 */
using System;
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBUdzial : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDRODZAJUUDZJREJ { get; }

        long IDJEDNREJ { get; }

        long IDPODMIOTUEW { get; }

        decimal LICZNIK { get; }

        /// <summary>
        /// Callers that compute LICZNIK / MIANOWNIK, for example 1 / 4 = 0.25, must handle a zero
        /// MIANOWNIK, because decimal division by zero throws DivideByZeroException.
        /// </summary>
        decimal MIANOWNIK { get; }

        long IDGRUPYREJ { get; }

        long IDRODZAJUWLSWLD { get; }

        Nieokreslony<DateTimeOffset?> WAZNY_OD { get; }

        Nieokreslony<DateTimeOffset?> WAZNY_DO { get; }
    }
}
