/*
 * Read-only versioned object in which NAZWISKO, IMIE and NIP are plain strings, while PESEL,
 * NAZWISKO2, IMIEDRUGIE, IMIEOJCA, IMIEMATKI and DOKTOZSAMOSCI are wrapped in Nieokreslony.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBOsobaFizyczna : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDSTATUSUPEW { get; }

        /// <summary>
        /// PLEC is a long code, not an enum, so this type does not check which values it may take.
        /// </summary>
        long PLEC { get; }

        Nieokreslony<string> PESEL { get; }

        string NIP { get; }

        string NAZWISKO { get; }

        Nieokreslony<string> NAZWISKO2 { get; }

        string IMIE { get; }

        Nieokreslony<string> IMIEDRUGIE { get; }

        Nieokreslony<string> IMIEOJCA { get; }

        Nieokreslony<string> IMIEMATKI { get; }

        Nieokreslony<string> DOKTOZSAMOSCI { get; }
    }
}
