/*
 * Returns the requested columns of current rows, from one session, that have a geometry_2180 value
 * which SDO_RELATE with mask inside+coveredby does not report as TRUE against geometria_bufor in
 * SYS_DANE.kraje. The query is built as text from the options, and only the session id is bound,
 * as :P0. Each result row becomes a dictionary keyed by the requested column names.
 */
using System.Collections.Generic;
using System.Linq;
using Oracle.DataAccess.Client;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
  public class KontrolaPolozeniaWGranicachKraju
  {
    public static List<Dictionary<string, object>> KontrolujPolozenie(
      KontekstPolaczenia kontekst, OpcjeKontroliPolozeniaWGranicachKraju opcje)
    {
      var wynik = Polaczenie.Pobierz(kontekst,
        new DanePobrania<List<Dictionary<string, object>>>
        {
          Zapytanie = ZbudujZapytanie(opcje),
          TworzenieParametrowZapytania = () => UtworzParametry(opcje.IdSesji),
          ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, crdr => OdczytajWiersz(crdr, opcje))
        });
      return wynik;
    }

    private static string ZbudujZapytanie(OpcjeKontroliPolozeniaWGranicachKraju opcje)
    {
      string wynik = $@"
with t1 as (
  select {string.Join(",", opcje.Kolumny)},geometria_2180
    from {opcje.Schemat}.{opcje.Tabela}
   where idsesji=:P0 and koniecWersjaObiekt is null and geometria_2180 is not null
)
select {DajKolumny(opcje)}
  from t1, SYS_DANE.kraje t2
 where SDO_RELATE(t1.geometria_2180, t2.geometria_bufor, 'mask=inside+coveredby') <> 'TRUE'";
      return wynik;
    }

    private static string DajKolumny(OpcjeKontroliPolozeniaWGranicachKraju opcje)
    {
      // Each column is aliased with its own name in quotes, so kod becomes t1.kod "kod". The
      // reader then finds it under the exact string that OdczytajWiersz looks up.
      string wynik = string.Join(",", opcje.Kolumny.Select(kolumna => $@"t1.{kolumna} ""{kolumna}"""));
      return wynik;
    }

    private static Dictionary<string, object> OdczytajWiersz(OracleDataReader dr, OpcjeKontroliPolozeniaWGranicachKraju opcje)
    {
      var wiersz = new Dictionary<string, object>();
      // Dictionary.Add throws if Kolumny contains the same name twice.
      foreach (string nazwaKolumny in opcje.Kolumny) wiersz.Add(nazwaKolumny, dr[nazwaKolumny]);
      return wiersz;
    }
  }
}
