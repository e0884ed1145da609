/*
 * Holds an address record and turns it into SQL insert steps. ZapiszDane yields an insert into
 * ADRESY_TMP built from the pola field list. When a geometry is set, it also yields a second
 * insert into ADRESY_GEOM2000_TMP built from polaGEOM. Both field lists are built lazily once for
 * the type and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {

  public sealed class EGBAdres : EGBOgolnyObiektBaza<EGBAdres>, IEGBAdres {

    #region Opcje

    public const String TABELA      = "ADRESY_TMP";
    public const String TABELA_GEOM = "ADRESY_GEOM2000_TMP";

    #endregion

    #region Właściwości

    public String KRAJ { get; set; }

    public String WOJEWODZTWO { get; set; }

    public String POWIAT { get; set; }

    public String GMINA { get; set; }

    public String NAZWAWLASNA { get; set; }

    /// <summary>
    /// The Nieokreslony-wrapped properties below are registered with Dodaj_NO rather than Dodaj in
    /// the pola field list.
    /// </summary>
    public Nieokreslony<String> KODPOCZTOWY { get; set; }

    public Nieokreslony<String> MIEJSCOWOSC { get; set; }

    public Nieokreslony<String> ULICA { get; set; }

    public Nieokreslony<String> NRLOKALU { get; set; }

    public Nieokreslony<String> NRDOMU { get; set; }

    public Nieokreslony<String> TERYTMSC { get; set; }

    public Nieokreslony<String> TERYTULC { get; set; }

    public String ETYKIETA { get; set; }

    /// <summary>
    /// When this is null, ZapiszDane yields no geometry insert, so IDSTREFY is not written either,
    /// because only polaGEOM registers it.
    /// </summary>
    public SDO_GEOMETRY GEOMETRIA_2000 { get; set; }

    public Int64 IDSTREFY { get; set; }

    #endregion

    #region Rozszerzanie bazy danych

    /// <summary>
    /// This is a lazy iterator, so nothing is built until the caller enumerates it. Each parameter
    /// lambda reads the properties only when it is invoked, so values changed before that moment
    /// are the ones written.
    /// </summary>
    protected override IEnumerable<IDaneWykonania> ZapiszDane() {
      yield return new DaneWykonania {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT( TABELA ),
        TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT( this ),
      };
      // The address row is always yielded first, so a caller running the steps in order inserts it
      // before its geometry row.
      if (GEOMETRIA_2000 != null)
        yield return new DaneWykonania {
          TypZapytania = TypZapytania.Tekst,
          Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT( TABELA_GEOM ),
          TworzenieParametrowZapytania = () => polaGEOM.Value.UtworzParametry_SQL_INSERT( this ),
        };
    }

    #endregion

    #region Singleton

    /// <summary>
    /// Built on the first access to Value and reused afterwards. It registers the common EGB fields
    /// first, then the address columns.
    /// </summary>
    private static Lazy<PolaObiektu<EGBAdres>>
    pola = ObiektRozszerzenia.UtworzPola<EGBAdres>( pola => {
      pola.InicjujPolaEGBOgolnegoObiektu();
      pola.Dodaj( x => x.KRAJ );
      pola.Dodaj( x => x.WOJEWODZTWO );
      pola.Dodaj( x => x.POWIAT );
      pola.Dodaj( x => x.GMINA );
      pola.Dodaj( x => x.NAZWAWLASNA );
      pola.Dodaj_NO( x => x.KODPOCZTOWY );
      pola.Dodaj_NO( x => x.MIEJSCOWOSC );
      pola.Dodaj_NO( x => x.ULICA );
      pola.Dodaj_NO( x => x.NRLOKALU );
      pola.Dodaj_NO( x => x.NRDOMU );
      pola.Dodaj_NO( x => x.TERYTMSC );
      pola.Dodaj_NO( x => x.TERYTULC );
      pola.Dodaj( x => x.ETYKIETA );
    } );

    /// <summary>
    /// The geometry table starts from the process-ID fields instead of the common EGB fields, then
    /// adds only GEOMETRIA_2000 and IDSTREFY.
    /// </summary>
    private static Lazy<PolaObiektu<EGBAdres>>
    polaGEOM = ObiektRozszerzenia.UtworzPola<EGBAdres>( pola => {
      pola.InicjujPolaObiektuProcesuID();
      pola.Dodaj( x => x.GEOMETRIA_2000 );
      pola.Dodaj( x => x.IDSTREFY );
    } );

    #endregion

  }

}
