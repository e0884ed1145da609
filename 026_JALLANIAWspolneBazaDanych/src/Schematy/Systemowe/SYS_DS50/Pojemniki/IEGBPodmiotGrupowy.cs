/*
 * Read-only versioned object in which NAZWA is a plain string and SKROTNAZWY, REGON and NIP are
 * wrapped in Nieokreslony; this NIP differs in type from the plain-string NIP on
 * IEGBOsobaFizyczna.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBPodmiotGrupowy : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDSTATUSUPEW { get; }

        Nieokreslony<string> SKROTNAZWY { get; }

        string NAZWA { get; }

        Nieokreslony<string> REGON { get; }

        Nieokreslony<string> NIP { get; }
    }
}
