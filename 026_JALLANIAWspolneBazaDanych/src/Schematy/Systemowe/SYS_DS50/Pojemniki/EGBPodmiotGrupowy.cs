/*
 * Holds a record and yields a single SQL insert into PODMGRUP_TMP. The query text and parameters
 * are taken from one lazily built field list shared by the type. There is no geometry table here,
 * so ZapiszDane always yields exactly one step.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki {

  public sealed class EGBPodmiotGrupowy : EGBOgolnyObiektBaza<EGBPodmiotGrupowy>, IEGBPodmiotGrupowy {

    #region Opcje

    public const String TABELA = "PODMGRUP_TMP";

    #endregion

    #region Właściwości

    public Int64 IDSTATUSUPEW { get; set; }

    public Nieokreslony<String> SKROTNAZWY { get; set; }

    public String NAZWA { get; set; }

    public Nieokreslony<String> REGON { get; set; }

    public Nieokreslony<String> NIP { get; set; }

    public Nieokreslony<String> REJESTRNAZWA { get; set; }

    public Nieokreslony<String> REJESTRNUMER { get; set; }

    #endregion

    #region Rozszerzanie bazy danych

    /// <summary>
    /// Parameter creation is deferred to the lambda, so the row reflects property values at the
    /// moment the consumer invokes it.
    /// </summary>
    protected override IEnumerable<IDaneWykonania> ZapiszDane() {
      yield return new DaneWykonania {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT( TABELA ),
        TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_INSERT( this ),
      };
    }

    #endregion

    #region Singleton

    /// <summary>
    /// Only the properties registered here take part in the insert, and the Nieokreslony ones go
    /// through Dodaj_NO. The list is built on the first Value access and then reused.
    /// </summary>
    private static Lazy<PolaObiektu<EGBPodmiotGrupowy>>
    pola = ObiektRozszerzenia.UtworzPola<EGBPodmiotGrupowy>( pola => {
      pola.InicjujPolaEGBOgolnegoObiektu();
      pola.Dodaj( x => x.IDSTATUSUPEW );
      pola.Dodaj_NO( x => x.SKROTNAZWY );
      pola.Dodaj( x => x.NAZWA );
      pola.Dodaj_NO( x => x.REGON );
      pola.Dodaj_NO( x => x.NIP );
    } );

    #endregion

  }

}
