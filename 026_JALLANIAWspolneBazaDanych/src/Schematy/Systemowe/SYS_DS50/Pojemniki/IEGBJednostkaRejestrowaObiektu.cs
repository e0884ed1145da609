/*
 * Read-only view of a versioned object built on IEGBOgolnyObiekt and IEGBObiektWersjonowany, with
 * required long and string members and several nullable long members; an interface with the same
 * name exists in the Relacje namespace.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBJednostkaRejestrowaObiektu : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long RODZJEDNREJ { get; }

        string IDENTYFIKATOR { get; }

        long NRJEDNREJ { get; }

        long? IDRODZGOSP { get; }

        long IDOBREBU { get; }

        /// <summary>
        /// LICZNIK_UWNW and MIANOWNIK_UWNW are separate long? values, so either one can be null
        /// while the other is not.
        /// </summary>
        long? LICZNIK_UWNW { get; }

        long? MIANOWNIK_UWNW { get; }

        long? IDJEDNREJZWIAZANEJ { get; }
    }
}
