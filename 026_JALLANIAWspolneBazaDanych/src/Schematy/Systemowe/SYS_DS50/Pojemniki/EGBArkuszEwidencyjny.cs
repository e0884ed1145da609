/*
 * Holds a record with IDOBREBU, NRARKUSZA, OPISARKUSZA and ETYKIETA, and yields its SQL inserts.
 * An insert into ARKUSZE_TMP is always yielded, and an insert into ARKUSZE_GEOM2000_TMP is added
 * only when GEOMETRIA_2000 is set. Query text and parameters come from two lazily built field
 * lists shared by the whole type.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {

  public class EGBArkuszEwidencyjny : EGBOgolnyObiektBaza<EGBArkuszEwidencyjny>, IEGBArkuszEwidencyjny {

    #region Opcje

    public const String TABELA      = "ARKUSZE_TMP";
    public const String TABELA_GEOM = "ARKUSZE_GEOM2000_TMP";

    #endregion

    #region Właściwości

    public Int64 IDOBREBU { get; set; }

    public String NRARKUSZA { get; set; }

    public String OPISARKUSZA { get; set; }

    public String ETYKIETA { get; set; }

    public SDO_GEOMETRY GEOMETRIA_2000 { get; set; }

    public Int64 IDSTREFY { get; set; }

    #endregion

    #region Rozszerzanie bazy danych

    /// <summary>
    /// This is a lazy iterator: parameters are built from the current property values only when the
    /// consumer calls each TworzenieParametrowZapytania lambda.
    /// </summary>
    protected override IEnumerable<IDaneWykonania> ZapiszDane() {
      yield return new DaneWykonania {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT( TABELA ),
        TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT( this ),
      };
      // Without a geometry, IDSTREFY is not written anywhere, since only polaGEOM registers it.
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
    /// Shared by all instances and built on the first Value access. The common EGB fields come
    /// before the four record columns.
    /// </summary>
    private static Lazy<PolaObiektu<EGBArkuszEwidencyjny>>
    pola = ObiektRozszerzenia.UtworzPola<EGBArkuszEwidencyjny>( pola => {
      pola.InicjujPolaEGBOgolnegoObiektu();
      pola.Dodaj( x => x.IDOBREBU );
      pola.Dodaj( x => x.NRARKUSZA );
      pola.Dodaj( x => x.OPISARKUSZA );
      pola.Dodaj( x => x.ETYKIETA );
    } );

    /// <summary>
    /// Uses the process-ID fields rather than the common EGB fields, so the geometry row carries
    /// only those plus GEOMETRIA_2000 and IDSTREFY.
    /// </summary>
    private static Lazy<PolaObiektu<EGBArkuszEwidencyjny>>
    polaGEOM = ObiektRozszerzenia.UtworzPola<EGBArkuszEwidencyjny>( pola => {
      pola.InicjujPolaObiektuProcesuID();
      pola.Dodaj( x => x.GEOMETRIA_2000 );
      pola.Dodaj( x => x.IDSTREFY );
    } );

    #endregion

  }

}
