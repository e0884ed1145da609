/*
 * Read-only versioned object with a string identifier, a long NREWPUNKTU, free text, an
 * SDO_GEOMETRY geometry and five optional values wrapped in Nieokreslony.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public interface IEGBPunktGraniczny : IEGBOgolnyObiekt, IEGBObiektWersjonowany, IEGBObiekt
    {
        string IDENTYFIKATOR { get; }

        long NREWPUNKTU { get; }

        /// <summary>
        /// DODATKOWE_INFO keeps its underscore, unlike DODATKOWEINFO in the other interfaces here,
        /// so shared code cannot reach both through one member name.
        /// </summary>
        string DODATKOWE_INFO { get; }

        Nieokreslony<string> OZNMATZROD { get; }

        Nieokreslony<long?> IDSTABILIZPKT { get; }

        Nieokreslony<long?> IDZRODPOLOZ { get; }

        Nieokreslony<long?> IDBLADPOLOZ { get; }

        Nieokreslony<long?> IDRZEDUGR { get; }

        string ETYKIETA { get; }

        SDO_GEOMETRY GEOMETRIA_2000 { get; }
    }
}
