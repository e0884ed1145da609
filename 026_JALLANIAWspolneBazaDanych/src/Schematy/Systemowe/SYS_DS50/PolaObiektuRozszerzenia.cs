/*
 * Extension methods that fill a PolaObiektu field list for each level of the object hierarchy.
 * Each level first calls the level below it and then appends its own fields, so base fields always
 * come before derived ones in the list.
 */
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Szablony.Ogolne;
// ReSharper disable RedundantNameQualifier
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
    internal static class PolaObiektuRozszerzenia
    {
        public static void InicjujPolaObiektuProcesuID<T>(this PolaObiektu<T> pola)
        where T : IObiektProcesu
        {
            pola.Dodaj(x => ((IObiektProcesu)x).PROC_ID);
            pola.Dodaj(x => ((IObiekt_ID)x).ID);
        }

        /// <summary>
        /// Registers five fields: the process-ID pair, then the creation, version and archive
        /// dates. The three dates go through DaneWykonania.KonwertujParametr, while the other
        /// fields are added without a converter.
        /// </summary>
        public static void InicjujPolaObiektuProcesuWersjonowanego<T>(this PolaObiektu<T> pola)
        where T : IObiektProcesu, IObiektWersjonowany
        {
            pola.InicjujPolaObiektuProcesuID();
            pola.Dodaj(x => ((IObiektWersjonowany)x).DATAUTW, DaneWykonania.KonwertujParametr);
            pola.Dodaj(x => ((IObiektWersjonowany)x).DATAWER, DaneWykonania.KonwertujParametr);
            pola.Dodaj(x => ((IObiektWersjonowany)x).DATAARCH, DaneWykonania.KonwertujParametr);
        }

        public static void InicjujPolaObiektuProcesuWersjonowanegoRef<T>(this PolaObiektu<T> pola)
        where T : IObiektProcesuWersjonowanyRef
        {
            pola.InicjujPolaObiektuProcesuWersjonowanego();
            pola.Dodaj(x => ((IObiektZmiany)x).ZMIANA_WER_ID);
            pola.Dodaj(x => ((IObiektZmiany)x).ZMIANA_ARCH_ID);
        }

        /// <summary>
        /// EGB objects at this level get only PROC_ID and ID, with no version or change fields.
        /// </summary>
        public static void InicjujPolaEGBObiektu<T>(this PolaObiektu<T> pola)
        where T : IEGBObiekt
        {
            pola.InicjujPolaObiektuProcesuID();
        }

        public static void InicjujPolaEGBObiektuWersjonowanego<T>(this PolaObiektu<T> pola)
        where T : IEGBObiektWersjonowany
        {
            pola.InicjujPolaObiektuProcesuWersjonowanego();
            pola.Dodaj(x => ((IObiektIIP_)x).IIP_PRZESTRZEN);
            pola.Dodaj(x => ((IObiektIIP_)x).IIP_ID);
            pola.Dodaj(x => ((IObiektIIP_)x).IIP_WERSJA, DaneWykonania.KonwertujParametr);
        }

        /// <summary>
        /// Registers ten fields in all: the five from the versioned process level, then three IIP
        /// fields, then both change ids. IIP_WERSJA is the only IIP field added with a converter.
        /// </summary>
        public static void InicjujPolaEGBOgolnegoObiektu<T>(this PolaObiektu<T> pola)
        where T : IEGBOgolnyObiekt
        {
            pola.InicjujPolaEGBObiektuWersjonowanego();
            pola.Dodaj(x => ((IObiektZmiany)x).ZMIANA_WER_ID);
            pola.Dodaj(x => ((IObiektZmiany)x).ZMIANA_ARCH_ID);
        }
    }
}
