/*
 * Declares two enums with explicit integer values starting at 1, so 0 matches no member.
 */
namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public enum ETypZbioruDanych
    {
        Inicjalny = 1,
        Roznicowy = 2
    }
    public enum EStatusZlecenia
    {
        WKolejceDoWeryfikacji = 1,
        PodczasWeryfikacji = 2,
        WeryfikacjaZakonczona = 3
    }
}
