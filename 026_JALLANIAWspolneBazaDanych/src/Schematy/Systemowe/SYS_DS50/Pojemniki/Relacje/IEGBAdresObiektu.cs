/*
 * Read-only link that joins an object, identified by IDOBIEKTU together with IDKLASYOBIEKTOW, to
 * IDADRESU, with TYP choosing between two address kinds.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    public interface IEGBAdresObiektu : IObiektProcesu, IObiekt_ID, IObiekt
    {
        TypAdresuObiektu TYP { get; }

        long IDOBIEKTU { get; }

        long IDKLASYOBIEKTOW { get; }

        long IDADRESU { get; }
    }

    /// <summary>
    /// AdresObiektu is 0, so it is the value TYP has when left at its default.
    /// </summary>
    public enum TypAdresuObiektu
    {
        AdresObiektu, AdresKorespondecyjnyObiektu
    }
}
