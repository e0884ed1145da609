/*
 * Describes a parcel that is saved to two tables: ZapiszDane yields an INSERT into DZIALKI_TMP
 * built from pola and, when the main geometry has a value, a second INSERT into
 * DZIALKI_GEOM2000_TMP built from polaGEOM. The two field lists are separate static lazies read
 * from the same instance, so each statement carries only its own columns. The parcel statement is
 * yielded first, and parameter values are read from the object only when a consumer calls each
 * statement's factory delegate.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
  /// <summary>
  /// DZIALKI_TMP, DZIALKI_GEOM2000_TMP
  /// </summary>
  public sealed class ParcelRecord : EGBOgolnyObiektBaza<ParcelRecord>, IEGBDzialkaEwidencyjna
  {
    /// <summary>
    /// Always receives the parcel row; TABELA_GM gets a row only when GEOMETRIA_2000 holds a value.
    /// </summary>
    public const string TABELA = "DZIALKI_TMP";
    public const string TABELA_GM = "DZIALKI_GEOM2000_TMP";

    /// <summary>
    /// Nullable ids, unlike the non-nullable POWEWID, DOKLADNOSCPOW and IDSTREFY, which always hold
    /// a value, 0 by default.
    /// </summary>
    public long? IDOBREBU { get; set; }
    public long? IDARKUSZA { get; set; }
    public string IDENTYFIKATOR { get; set; }
    public string NRDZIALKI { get; set; }
    public long? NRDZIALKILICZ { get; set; }
    public long? NRDZIALKIMIAN { get; set; }
    public Nieokreslony<string> IDENTYFIKATOR_RST { get; set; }
    public Nieokreslony<long?> WARTOSC { get; set; }
    public Nieokreslony<DateTimeOffset?> DATAWYCENY { get; set; }
    public decimal POWEWID { get; set; }
    public long DOKLADNOSCPOW { get; set; }
    public Nieokreslony<string> REJESTRZABYTKOW { get; set; }
    public Nieokreslony<string> KW { get; set; }
    public Nieokreslony<DateTimeOffset?> WAZNOSC_OD { get; set; }
    public Nieokreslony<DateTimeOffset?> WAZNOSC_DO { get; set; }
    public Nieokreslony<string> INNE_DOK_OKR_PRAWA { get; set; }
    public string DODATKOWE_INFO { get; set; }
    public long? PROJEKTOWANA { get; set; }
    public Nieokreslony<bool?> OBJETAOCHRONA { get; set; }
    public string ETYKIETA { get; set; }
    /// <summary>
    /// GEOMETRIA_2000 decides whether the geometry insert is emitted at all, while GEOMETRIA_CP_2000
    /// is written alongside it without being checked.
    /// </summary>
    public Nieokreslony<SDO_GEOMETRY> GEOMETRIA_2000 { get; set; }
    public SDO_GEOMETRY GEOMETRIA_CP_2000 { get; set; }
    /// <summary>
    /// Belongs to the geometry row only: it is registered in polaGEOM, not pola.
    /// </summary>
    public long IDSTREFY { get; set; }

    /// <summary>
    /// Parcel-row list: the base columns plus every parcel property except GEOMETRIA_2000,
    /// GEOMETRIA_CP_2000 and IDSTREFY.
    /// </summary>
    private static Lazy<PolaObiektu<ParcelRecord>> pola = ObiektRozszerzenia.UtworzPola<ParcelRecord>(pola =>
      {
        PolaObiektuRozszerzenia.InicjujPolaEGBOgolnegoObiektu(pola);


        pola.Dodaj(x => x.IDOBREBU);
        pola.Dodaj(x => x.IDARKUSZA);
        pola.Dodaj(x => x.IDENTYFIKATOR);
        pola.Dodaj(x => x.NRDZIALKI);
        pola.Dodaj(x => x.NRDZIALKILICZ);
        pola.Dodaj(x => x.NRDZIALKIMIAN);
        pola.Dodaj_NO(x => x.INNE_DOK_OKR_PRAWA);
        pola.Dodaj_NO(x => x.IDENTYFIKATOR_RST);
        pola.Dodaj_NO(x => x.WARTOSC);
        // The date and bool wrappers (DATAWYCENY, WAZNOSC_OD, WAZNOSC_DO, OBJETAOCHRONA) get the
        // KonwertujParametr delegate; the string and long wrappers do not.
        pola.Dodaj_NO(x => x.DATAWYCENY, DaneWykonania.KonwertujParametr);
        pola.Dodaj(x => x.POWEWID);
        pola.Dodaj(x => x.DOKLADNOSCPOW);
        pola.Dodaj_NO(x => x.REJESTRZABYTKOW);
        pola.Dodaj_NO(x => x.KW);
        pola.Dodaj_NO(x => x.WAZNOSC_OD, DaneWykonania.KonwertujParametr);
        pola.Dodaj_NO(x => x.WAZNOSC_DO, DaneWykonania.KonwertujParametr);
        pola.Dodaj(x => x.DODATKOWE_INFO);
        pola.Dodaj(x => x.PROJEKTOWANA);
        pola.Dodaj_NO(x => x.OBJETAOCHRONA, DaneWykonania.KonwertujParametr);
        pola.Dodaj(x => x.ETYKIETA);
      }
    );

    /// <summary>
    /// Second list for the geometry row; it starts from InicjujPolaObiektuProcesuID instead of the
    /// base registration pola uses, so the two INSERTs begin with different registered columns.
    /// </summary>
    private static Lazy<PolaObiektu<ParcelRecord>> polaGEOM = ObiektRozszerzenia.UtworzPola<ParcelRecord>(pola =>
      {
        PolaObiektuRozszerzenia.InicjujPolaObiektuProcesuID(pola);

        // Registered through Dodaj_NO like the other wrappers; by the time this row is written,
        // ZapiszDane has already checked that its Wartosc is not null.
        pola.Dodaj_NO(x => x.GEOMETRIA_2000);
        pola.Dodaj(x => x.GEOMETRIA_CP_2000);
        pola.Dodaj(x => x.IDSTREFY);
      }
    );

    /// <summary>
    /// DZIALKI_TMP DZIALKI_GEOM2000_TMP
    /// </summary>
    protected override IEnumerable<IDaneWykonania> ZapiszDane()
    {
      // 1. działka
      yield return new DaneWykonania { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
      // 2. geometria działki
      if (GEOMETRIA_2000.Wartosc != null)
      {
        // Yielded after the parcel insert, so a consumer running the statements in order saves the
        // parcel before its geometry; when GEOMETRIA_2000.Wartosc is null only one statement comes
        // out.
        yield return new DaneWykonania { TypZapytania = TypZapytania.Tekst, Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GM), TworzenieParametrowZapytania = () => { return polaGEOM.Value.UtworzParametry_SQL_INSERT(this); } };
      }
    }
  }
}
