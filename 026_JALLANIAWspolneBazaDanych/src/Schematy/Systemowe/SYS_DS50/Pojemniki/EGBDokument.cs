/*
 * Represents one DOKUMENTY_TMP row as properties that a static field list registers as columns;
 * ZapiszDane yields one parameterised INSERT whose parameter values are read from this instance
 * only when the statement's factory delegate runs.
 */
using System;
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
  /// <summary>
  /// DOKUMENTY_TMP
  /// </summary>
  public sealed class EGBDokument : EGBOgolnyObiektBaza<EGBDokument>, IEGBDokument
  {
    public const string TABELA = "DOKUMENTY_TMP";

    public long IDRODZDOK { get; set; }
    public string OZNKANCDOK { get; set; }
    public string SYGNATURADOK { get; set; }
    public string OPISDOKUMENTU { get; set; }
    public string NAZWATWORCY { get; set; }
    public DateTimeOffset DATA_DOKUMENTU { get; set; }

    /// <summary>
    /// Created once, on first use of pola.Value, and shared by every instance; both the INSERT text
    /// and its parameters come from these registrations, base columns first.
    /// </summary>
    private static Lazy<PolaObiektu<EGBDokument>> pola = ObiektRozszerzenia.UtworzPola<EGBDokument>(pola =>
      {
        PolaObiektuRozszerzenia.InicjujPolaEGBOgolnegoObiektu(pola);
 
        pola.Dodaj(x => x.IDRODZDOK);
        pola.Dodaj(x => x.OZNKANCDOK);
        pola.Dodaj(x => x.SYGNATURADOK);
        pola.Dodaj(x => x.OPISDOKUMENTU);
        pola.Dodaj(x => x.NAZWATWORCY);
        // Only the date is registered with the DaneWykonania.KonwertujParametr delegate.
        pola.Dodaj(x => x.DATA_DOKUMENTU, DaneWykonania.KonwertujParametr);
      }
    );
    /// <summary>
    /// DOKUMENTY_TMP
    /// </summary>
    protected override IEnumerable<IDaneWykonania> ZapiszDane()
    {
      // 1. dokument
      yield return new DaneWykonania { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
    }
  }
}
