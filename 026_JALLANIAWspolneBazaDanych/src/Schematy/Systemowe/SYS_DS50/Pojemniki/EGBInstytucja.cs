/*
 * Represents one INSTYTUCJE_TMP row whose properties are registered, after the base columns, in a
 * static field list created on first use; ZapiszDane yields a single INSERT built from that list,
 * with parameter values taken from this instance only when the statement's factory delegate is
 * invoked.
 */
using System;
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
  /// <summary>
  /// INSTYTUCJE_TMP
  /// </summary>
  public sealed class EGBInstytucja : EGBOgolnyObiektBaza<EGBInstytucja>, IEGBInstytucja
  {
    public const string TABELA = "INSTYTUCJE_TMP";

    /// <summary>
    /// Non-nullable long, so an instance that never sets it holds 0.
    /// </summary>
    public long IDSTATUSUPEW { get; set; }
    public Nieokreslony<string> SKROTNAZWY { get; set; }
    public string NAZWA { get; set; }
    public Nieokreslony<string> REGON { get; set; }
    public Nieokreslony<string> NIP { get; set; }
    public Nieokreslony<string> REJESTRNAZWA { get; set; }
    public Nieokreslony<string> REJESTRNUMER { get; set; }

    /// <summary>
    /// Shared by all instances; a property left out of these registrations is absent from both the
    /// INSERT text and its parameters, since ZapiszDane builds both from this list.
    /// </summary>
    private static Lazy<PolaObiektu<EGBInstytucja>> pola = ObiektRozszerzenia.UtworzPola<EGBInstytucja>(pola =>
      {
        PolaObiektuRozszerzenia.InicjujPolaEGBOgolnegoObiektu(pola);
        
        pola.Dodaj(x => x.IDSTATUSUPEW);
        // Optional Nieokreslony strings use Dodaj_NO; NAZWA and IDSTATUSUPEW are plain fields added
        // with Dodaj.
        pola.Dodaj_NO(x => x.SKROTNAZWY);
        pola.Dodaj(x => x.NAZWA);
        pola.Dodaj_NO(x => x.REGON);
        pola.Dodaj_NO(x => x.NIP);
        pola.Dodaj_NO(x => x.REJESTRNAZWA);
        pola.Dodaj_NO(x => x.REJESTRNUMER);
      }
    );

    /// <summary>
    /// INSTYTUCJE_TMP
    /// </summary>
    protected override IEnumerable<IDaneWykonania> ZapiszDane()
    {
      // 1. instytucja
      yield return new DaneWykonania { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
    }
  }
}
