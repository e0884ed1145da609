using System;
using System.Linq.Expressions;
using System.Collections.Generic;

using Oracle.DataAccess.Types;

using JALLANIA.Wspolne.Szablony.Ogolne;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    /// <summary>
    /// Budynek
    /// </summary>
    public sealed class EGBBudynek : EGBOgolnyObiektBaza<EGBBudynek>, IEGBBudynek
    {
        /// <summary>
        /// Each save writes two temporary tables: descriptive attributes go to TABELA, outlines and
        /// zone go to TABELA_GEOM.
        /// </summary>
        public const string TABELA = "BUDYNKI_TMP"; //TMP
        public const string TABELA_GEOM = "BUDYNKI_GEOM2000_TMP"; //TMP

        //-----------------------------------------------------------

        /// <summary>
        /// Wewnętrzny numer budynku: TERYT gminy (7 znaków) + wartość stała „BU” + numer porządkowy budynku
        /// </summary>
        public string IDENTYFIKATOR { get; set; }

        /// <summary>
        /// Numer porządkowy budynku w rejestrze budynków
        /// </summary>
        public long NREWBUD { get; set; }

        /// <summary>
        /// Status obiektu EGiB
        /// </summary>
        public long IDSTATUSUBUDYNKU { get; set; }

        /// <summary>
        /// Funkcja użytkowa budynku
        /// </summary>
        public Nieokreslony<long?> IDFUNUZYTBUD { get; set; }

        /// <summary>
        /// Numer księgi wieczystej w której ujawniony jest budynki
        /// </summary>
        public Nieokreslony<string> KW { get; set; }

        /// <summary>
        /// Rodzaj środka trwałego
        /// </summary>
        public long IDRODZAJKST { get; set; }

        /// <summary>
        /// Klasa pożarowa budynku
        /// </summary>
        public Nieokreslony<long?> IDKLASAPKOB { get; set; }

        /// <summary>
        /// Wartość budynku
        /// </summary>
        public Nieokreslony<decimal?> WARTOSC { get; set; }

        /// <summary>
        /// Data wyceny wartości budynku
        /// </summary>
        public Nieokreslony<DateTimeOffset?> DATAWYCENY { get; set; }

        /// <summary>
        /// Łączna powierzchnia użytkowa nadziemna budynku
        /// </summary>
        public decimal? LACZNAPOWULNW { get; set; }

        /// <summary>
        /// Łączna powierzchnia użytkowa podziemna budynku
        /// </summary>
        public decimal? LACZNAPOWULW { get; set; }

        /// <summary>
        /// Liczba izb budynku
        /// </summary>
        public Nieokreslony<long?> LBAIZB { get; set; }

        /// <summary>
        /// Liczba kondygnacji nadziemnych budynku
        /// </summary>
        public Nieokreslony<long?> LBAKONDNADZ { get; set; }

        /// <summary>
        /// Liczba kondygnacji podziemnych budynku
        /// </summary>
        public Nieokreslony<long?> LBAKONDPODZ { get; set; }

        /// <summary>
        /// Liczba ukrytej kondygnacji/poziomu nadziemnej
        /// </summary>
        public Nieokreslony<long?> LBAULSL { get; set; }

        /// <summary>
        /// Materiał ścian budynku
        /// </summary>
        public Nieokreslony<long?> IDMATSCIANBUD { get; set; }

        /// <summary>
        /// Numer rejestru zabytków
        /// </summary>
        public Nieokreslony<string> REJESTRZABYTKOW { get; set; }

        /// <summary>
        /// Powierzchnia użytkowa nadziemna budynku (suma wszystkich powierzchni użytkowych zdefiniowanych na konturach budynku)
        /// </summary>
        public decimal? POWUZYTPPL { get; set; }

        /// <summary>
        /// Powierzchnia użytkowa budynku z wydzieloną powierzchnią podziemną
        /// </summary>
        public decimal? POWUZYT { get; set; }

        /// <summary>
        /// Powierzchnia użytkowa budynku obliczona ze wzoru: [Powierzchnia zabudowy budynku] * [Liczba kondygnacji nadziemnych budynku]
        /// </summary>
        public decimal? POWUZYTPRJ { get; set; }

        /// <summary>
        /// Powierzchnia zabudowy obrysu działki [m2]
        /// </summary>
        public Nieokreslony<decimal?> POWZABUDOWY { get; set; }

        /// <summary>
        /// Dodatkowe informacje
        /// </summary>
        public string DODATKOWEINFO { get; set; }

        /// <summary>
        /// Rok budowy
        /// </summary>
        public Nieokreslony<long?> ROKBUDOWY { get; set; }

        /// <summary>
        /// Wiek budowy obliczona na datę operacji
        /// </summary>
        public long? WIEKBUDOWY { get; set; }

        /// <summary>
        /// Sposób uzyskania informacji o roku budowy
        /// </summary>
        public Nieokreslony<long?> IDSPZB { get; set; }

        /// <summary>
        /// Rok ostatniej przebudowy
        /// </summary>
        public long? ROKPRZEBUDOWY { get; set; }

        /// <summary>
        /// Wiek ostatniej przebudowy budynku obliczona na datę operacji
        /// </summary>
        public long? WIEKPRZEBUDOWY { get; set; }

        /// <summary>
        /// Sposób uzyskania informacji
        /// </summary>
        public long? IDSPZR { get; set; }

        /// <summary>
        /// Zakres przebudowy
        /// </summary>
        public long? IDZAKRESPRZEBUDOWY { get; set; }

        /// <summary>
        /// Stan użytkowania budynku
        /// </summary>
        public Nieokreslony<long?> IDSTANUUZYTKOWANIA { get; set; }

        /// <summary>
        /// Data oddania do użytku obiektu
        /// </summary>
        public Nieokreslony<DateTimeOffset?> DATAODDANIADOUZYTK { get; set; }

        /// <summary>
        /// Data rozbiórki budynku
        /// </summary>
        public Nieokreslony<DateTimeOffset?> DATAROZBIORKI { get; set; }

        /// <summary>
        /// Przyczyna rozbiórki
        /// </summary>
        public Nieokreslony<long?> IDPRZYCZYNAROZBIORKI { get; set; }

        /// <summary>
        /// Wartość automatyczna: Czy wygenerowano automatycznie dane o lokalach
        /// </summary>
        public long CZYAUTODANELOKALI { get; set; }

        /// <summary>
        /// Etykieta przestrzenna wypełniana automatycznie
        /// </summary>
        public string ETYKIETA { get; set; }

        /// <summary>
        /// Geometria budynku na powierzchni zabudowy i na poziomie zerowym
        /// </summary>
        public Nieokreslony<SDO_GEOMETRY> GEOMETRIA_2000 { get; set; }
        
        //--------

        /// <summary>
        /// Geometria budynku na poziomie powierzchni całkowitej pod zabudową
        /// </summary>
        public SDO_GEOMETRY GEOMETRIA_CP_2000 { get; set; }

        /// <summary>
        /// Identyfikator strefy EGB
        /// </summary>
        public long IDSTREFY { get; set; }

        /// <summary>
        /// Two commands in fixed order: the attribute row, then the geometry row. Each reads its
        /// parameters from this instance only when the command is executed.
        /// </summary>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
		{
            yield return new DaneWykonania
			{
				TypZapytania = TypZapytania.Tekst,
				Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT(this),
			};

            yield return new DaneWykonania
			{
				TypZapytania = TypZapytania.Tekst,
				Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
				TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT(this),
			};
		}
        
        public EGBBudynek()
        { }

        /// <summary>
        /// Built once per type through Lazy and reused by every instance; changing the order of the
        /// Dodaj calls changes the column order of the generated INSERT.
        /// </summary>
        static Lazy<PolaObiektu<EGBBudynek>> pola = ObiektRozszerzenia.UtworzPola<EGBBudynek>(pola =>
        {
            // Common EGB fields come first, before the building's own columns.
            PolaObiektuRozszerzenia.InicjujPolaEGBOgolnegoObiektu<EGBBudynek>(pola);

            // NREWBUD is registered before IDENTYFIKATOR, the reverse of the property order, so
            // the column order follows these calls, not the class layout.
            pola.Dodaj<long>(x => x.NREWBUD);
            pola.Dodaj<string>(x => x.IDENTYFIKATOR);
            pola.Dodaj<long>(x => x.IDSTATUSUBUDYNKU);
            // Dodaj_NO is used for every Nieokreslony property, while plain nullable properties
            // such as LACZNAPOWULNW go through Dodaj; the two kinds must not be swapped when a
            // property changes type.
            pola.Dodaj_NO<long?>(x => x.IDFUNUZYTBUD);
            pola.Dodaj_NO<string>(x => x.KW);
            pola.Dodaj<long>(x => x.IDRODZAJKST);
            pola.Dodaj_NO<long?>(x => x.IDKLASAPKOB);
            pola.Dodaj_NO<decimal?>(x => x.WARTOSC);
            // Dates are DateTimeOffset in the class but are bound as OracleTimeStampTZ through
            // DaneWykonania.KonwertujParametr, so the offset is passed to the database along with
            // the time.
            pola.Dodaj_NO<DateTimeOffset?, OracleTimeStampTZ?>(x => x.DATAWYCENY, DaneWykonania.KonwertujParametr);
            pola.Dodaj<decimal?>(x => x.LACZNAPOWULNW);
            pola.Dodaj<decimal?>(x => x.LACZNAPOWULW);
            pola.Dodaj_NO<long?>(x => x.LBAIZB);
            pola.Dodaj_NO<long?>(x => x.LBAKONDNADZ);
            pola.Dodaj_NO<long?>(x => x.LBAKONDPODZ);
            pola.Dodaj_NO<long?>(x => x.LBAULSL);
            pola.Dodaj_NO<long?>(x => x.IDMATSCIANBUD);
            pola.Dodaj_NO<string>(x => x.REJESTRZABYTKOW);
            pola.Dodaj<decimal?>(x => x.POWUZYTPPL);
            pola.Dodaj<decimal?>(x => x.POWUZYT);
            pola.Dodaj<decimal?>(x => x.POWUZYTPRJ);
            pola.Dodaj_NO<decimal?>(x => x.POWZABUDOWY);
            pola.Dodaj<string>(x => x.DODATKOWEINFO);
            pola.Dodaj_NO<long?>(x => x.ROKBUDOWY);
            // WIEKBUDOWY and WIEKPRZEBUDOWY are plain nullable values written as stored; they are
            // not computed from the year fields here.
            pola.Dodaj<long?>(x => x.WIEKBUDOWY);
            pola.Dodaj_NO<long?>(x => x.IDSPZB);
            pola.Dodaj<long?>(x => x.ROKPRZEBUDOWY);
            pola.Dodaj<long?>(x => x.WIEKPRZEBUDOWY);
            pola.Dodaj<long?>(x => x.IDSPZR);
            pola.Dodaj<long?>(x => x.IDZAKRESPRZEBUDOWY);
            pola.Dodaj_NO<long?>(x => x.IDSTANUUZYTKOWANIA);
            // Same timestamp-with-zone conversion as DATAWYCENY; any new date field needs the same
            // two type arguments and converter.
            pola.Dodaj_NO<DateTimeOffset?, OracleTimeStampTZ?>(x => x.DATAODDANIADOUZYTK, DaneWykonania.KonwertujParametr);
            pola.Dodaj_NO<DateTimeOffset?, OracleTimeStampTZ?>(x => x.DATAROZBIORKI, DaneWykonania.KonwertujParametr);
            pola.Dodaj_NO<long?>(x => x.IDPRZYCZYNAROZBIORKI);
            pola.Dodaj<long>(x => x.CZYAUTODANELOKALI);
            pola.Dodaj<string>(x => x.ETYKIETA);
        });

        /// <summary>
        /// Geometry row fields: a different base set than the attribute row, then both outlines and
        /// the zone.
        /// </summary>
        static Lazy<PolaObiektu<EGBBudynek>> polaGEOM = ObiektRozszerzenia.UtworzPola<EGBBudynek>(pola =>
        {
            PolaObiektuRozszerzenia.InicjujPolaObiektuProcesuID<EGBBudynek>(pola);

            // GEOMETRIA_2000 is Nieokreslony and uses Dodaj_NO, whereas GEOMETRIA_CP_2000 is a
            // plain SDO_GEOMETRY and uses Dodaj.
            pola.Dodaj_NO<SDO_GEOMETRY>(x => x.GEOMETRIA_2000);
            pola.Dodaj<SDO_GEOMETRY>(x => x.GEOMETRIA_CP_2000);
            pola.Dodaj<long>(x => x.IDSTREFY);
        });
    }
}
