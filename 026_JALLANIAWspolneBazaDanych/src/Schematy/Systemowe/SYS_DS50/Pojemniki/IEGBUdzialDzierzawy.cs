/*
 * Read-only versioned object that gives a share both as the string UDZIAL and as the decimals
 * UDZIALLICZ and UDZIALMIAN; nothing here keeps the two forms in agreement.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBUdzialDzierzawy : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDDZIERZ { get; }

        long IDPODMIOTUEW { get; }

        string UDZIAL { get; }

        decimal UDZIALLICZ { get; }

        decimal UDZIALMIAN { get; }
    }
}
