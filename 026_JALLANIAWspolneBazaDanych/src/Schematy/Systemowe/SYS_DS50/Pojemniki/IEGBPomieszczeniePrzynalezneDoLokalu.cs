/*
 * Read-only versioned object tied to a building through IDBUDYNKU, with a kind reference and
 * free-text DODATKOWEINFO.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBPomieszczeniePrzynalezneDoLokalu : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        long IDBUDYNKU { get; }

        long IDRODZPOMPRZYN { get; }

        /// <summary>
        /// POWPOMPRZYN is a required decimal here, while IEGBLokalSamodzielny exposes it as
        /// Nieokreslony&lt;decimal?&gt;.
        /// </summary>
        decimal POWPOMPRZYN { get; }

        string DODATKOWEINFO { get; }
    }
}
