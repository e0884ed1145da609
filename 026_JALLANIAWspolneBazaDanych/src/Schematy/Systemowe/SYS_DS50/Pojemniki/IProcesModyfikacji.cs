/*
 * Read-only process record reached through IObiekt_ID, with enum-typed TYP and STATUS, the longs
 * UZYTKOWNIK_ID and POWIAT_ID, and three strings.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IProcesModyfikacji : IObiekt_ID
    {
        TypProcesuModyfikacji TYP { get; }
        StatusProcesuModyfikacji STATUS { get; }
        long UZYTKOWNIK_ID { get; }
        long POWIAT_ID { get; }
        string IDENTYFIKATOR_ZEWN { get; }
        string IDENTYFIKATOR_WEWN { get; }
        string LOKALIZACJA { get; }
    }

    /// <summary>
    /// The members use default numbering, ZAS = 0 and AKT = 1, so reordering them changes their
    /// numeric values.
    /// </summary>
    public enum TypProcesuModyfikacji
    {
        ZAS, AKT
    }

    /// <summary>
    /// Default numbering gives O = 0, P = 1, ZB = 2 and ZP = 3, so
    /// default(StatusProcesuModyfikacji) is O.
    /// </summary>
    public enum StatusProcesuModyfikacji
    {
        O, P, ZB, ZP
    }
}
