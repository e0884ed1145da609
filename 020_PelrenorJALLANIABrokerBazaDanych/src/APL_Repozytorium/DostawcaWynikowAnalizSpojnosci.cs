/*
 * Reads the results of consistency analyses for one county and one session from helper tables in a
 * schema whose name is placed into the SQL text. Each query binds the county TERYT code as :P0 and
 * the session id as :P1, so the argument order of UtworzParametry must follow them, and keeps only
 * current rows (KONIECWERSJAOBIEKT null) of units, precincts or boundary points. OdczytajObiekt
 * maps four consecutive columns to one element, so every SELECT lists namespace, local id, version
 * and identifier in that order. The three boundary point queries share DajPktGr and group their
 * rows by error number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Oracle.DataAccess.Client;
using JALLANIA.Wspolne.BazaDanych;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania;
using static System.Convert;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
  public class DostawcaWynikowAnalizSpojnosci
  {
    /// <summary>
    /// These are set once in the constructor and reused by every query. The schema name becomes
    /// part of the SQL text, while the county code and session id are bound as parameters.
    /// </summary>
    private readonly KontekstPolaczenia _kontekstPolaczenia;
    private readonly string _idSesji;
    private readonly string _kodTerytPowiatu;
    private readonly string _nazwaSchematu;

    public DostawcaWynikowAnalizSpojnosci(KontekstPolaczenia kontekstPolaczenia, string idSesji, string kodTerytPowiatu, string nazwaSchematu)
    {
      _kontekstPolaczenia = kontekstPolaczenia;
      _idSesji = idSesji;
      _kodTerytPowiatu = kodTerytPowiatu;
      _nazwaSchematu = nazwaSchematu;
    }

    /// <summary>
    /// The result is the value of the first dr.Read(): true when at least one helper row joins a
    /// current unit of the county in this session, false when the join is empty. The join is on the
    /// county code only, so any single current unit lets every helper row for that county match.
    /// </summary>
    public bool CzyJednostkiEwidencyjneSpojneWRamachPowiatu()
    {
      return Polaczenie.Pobierz(_kontekstPolaczenia,
        new DanePobrania<bool>
        {
          Zapytanie = $@"
WITH J AS (
     SELECT *
       FROM {_nazwaSchematu}.EGB_JEDEWID
      WHERE POW_KOD_TERYT=:P0 AND IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL
)
SELECT 1
  FROM {_nazwaSchematu}.POM_JEDN_EWID_W_POW_SPOJNOSC POM
  JOIN J ON J.POW_KOD_TERYT=POM.POW_KOD_TERYT",
          TworzenieParametrowZapytania = () => UtworzParametry(_kodTerytPowiatu, _idSesji),
          ObslugaWynikowZapytania = dr => dr.Read()
        });
    }

    /// <summary>
    /// A pair is kept when either side's code matches a current unit of the county, so the other
    /// unit need not belong to it. Columns 0–3 describe the first unit and 4–7 the second, which is
    /// the layout OdczytajInformacjeONachodzeniu reads.
    /// </summary>
    public List<InformacjeONachodzeniu> DajNachodzenieJednostekEwidZJednostkamiZSasiedniegoPowiatu()
    {
      return Polaczenie.Pobierz(_kontekstPolaczenia,
        new DanePobrania<List<InformacjeONachodzeniu>>
        {
          Zapytanie = $@"
WITH J AS (
     SELECT *
       FROM {_nazwaSchematu}.EGB_JEDEWID
      WHERE POW_KOD_TERYT=:P0 AND IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL
)
SELECT POM.JEDN_EWID1_IIP_PRZESTRZEN, POM.JEDN_EWID1_IIP_ID, POM.JEDN_EWID1_IIP_WERSJA,
       POM.JEDN_EWID1_KOD,
       POM.JEDN_EWID2_IIP_PRZESTRZEN, POM.JEDN_EWID2_IIP_ID, POM.JEDN_EWID2_IIP_WERSJA,
       POM.JEDN_EWID2_KOD
  FROM {_nazwaSchematu}.POM_JEDN_EWID_SASIED_NACHODZ POM
 WHERE EXISTS (SELECT * FROM J WHERE J.IDJEDNOSTKIEWID=POM.JEDN_EWID1_KOD)
       OR
       EXISTS (SELECT * FROM J WHERE J.IDJEDNOSTKIEWID=POM.JEDN_EWID2_KOD)",
          TworzenieParametrowZapytania = () => UtworzParametry(_kodTerytPowiatu, _idSesji),
          ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajInformacjeONachodzeniu)
        });
    }

    /// <summary>
    /// The filter and column layout are the same as in the neighbouring-county query. A pair with
    /// both units in the county comes back once, because OR inside WHERE does not duplicate rows.
    /// </summary>
    public List<InformacjeONachodzeniu> DajNachodzenieJednostekEwidWRamachPowiatu()
    {
      return Polaczenie.Pobierz(_kontekstPolaczenia,
        new DanePobrania<List<InformacjeONachodzeniu>>
        {
          Zapytanie = $@"
WITH J AS (
     SELECT *
       FROM {_nazwaSchematu}.EGB_JEDEWID
      WHERE POW_KOD_TERYT=:P0 AND IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL
)
SELECT POM.JEDN_EWID1_IIP_PRZESTRZEN, POM.JEDN_EWID1_IIP_ID, POM.JEDN_EWID1_IIP_WERSJA,
       POM.JEDN_EWID1_KOD,
       POM.JEDN_EWID2_IIP_PRZESTRZEN, POM.JEDN_EWID2_IIP_ID, POM.JEDN_EWID2_IIP_WERSJA,
       POM.JEDN_EWID2_KOD
  FROM {_nazwaSchematu}.POM_JEDN_EWID_W_POW_NACHODZEN POM
 WHERE EXISTS (SELECT * FROM J WHERE J.IDJEDNOSTKIEWID=POM.JEDN_EWID1_KOD)
       OR
       EXISTS (SELECT * FROM J WHERE J.IDJEDNOSTKIEWID=POM.JEDN_EWID2_KOD)",
          TworzenieParametrowZapytania = () => UtworzParametry(_kodTerytPowiatu, _idSesji),
          ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajInformacjeONachodzeniu)
        });
    }

    /// <summary>
    /// Precincts are matched on IDOBREBU against either identifier column, using the same
    /// eight-column two-object layout.
    /// </summary>
    public List<InformacjeONachodzeniu> DajNachodzenieObrebow()
    {
      return Polaczenie.Pobierz(_kontekstPolaczenia,
        new DanePobrania<List<InformacjeONachodzeniu>>
        {
          Zapytanie = $@"
WITH O AS (
     SELECT * FROM {_nazwaSchematu}.EGB_OBREB
      WHERE POW_KOD_TERYT=:P0 AND IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL
)
SELECT POM.OBREB1_IIP_PRZESTRZEN, POM.OBREB1_IIP_ID, POM.OBREB1_IIP_WERSJA,
       POM.OBREB1_IDENTYFIKATOR,
       POM.OBREB2_IIP_PRZESTRZEN, POM.OBREB2_IIP_ID, POM.OBREB2_IIP_WERSJA,
       POM.OBREB2_IDENTYFIKATOR
  FROM {_nazwaSchematu}.POM_OBREBY_NACHODZENIE POM
 WHERE EXISTS (SELECT * FROM O WHERE O.IDOBREBU=POM.OBREB1_IDENTYFIKATOR)
       OR
       EXISTS (SELECT * FROM O WHERE O.IDOBREBU=POM.OBREB2_IDENTYFIKATOR)",
          TworzenieParametrowZapytania = () => UtworzParametry(_kodTerytPowiatu, _idSesji),
          ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajInformacjeONachodzeniu)
        });
    }

    /// <summary>
    /// Helper rows are linked to current precincts through the object id of the unit holding each
    /// precinct, and each match is read as one element from columns 0–3. A unit with several
    /// current precincts still appears once, because EXISTS only tests for a match.
    /// </summary>
    public List<ElementWynikuAnalizySpojnosci> DajJednostkiZBrakiemSpojnosciObrebow()
    {
      return Polaczenie.Pobierz(_kontekstPolaczenia,
        new DanePobrania<List<ElementWynikuAnalizySpojnosci>>
        {
          Zapytanie = $@"
WITH O AS (
     SELECT * FROM {_nazwaSchematu}.EGB_OBREB
      WHERE POW_KOD_TERYT=:P0 AND IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL
)
SELECT POM.JEDN_EWID_IIP_PRZESTRZEN, POM.JEDN_EWID_IIP_ID, POM.JEDN_EWID_IIP_WERSJA,
       POM.JEDN_EWID_KOD
  FROM {_nazwaSchematu}.POM_OBREBY_SPOJNOSC POM
 WHERE EXISTS (SELECT * FROM O WHERE O.LOKALIZACJAOBREBU_IDOBIEKTU=POM.JEDN_EWID_IDOBIEKTU)",
          TworzenieParametrowZapytania = () => UtworzParametry(_kodTerytPowiatu, _idSesji),
          ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajObiekt)
        });
    }

    public List<InformacjeOBrakuSpojnosciPktGr> DajPktGrBliskie()
    {
      return DajPktGr("POM_PUNKTY_GR_BLISKIE");
    }

    public List<InformacjeOBrakuSpojnosciPktGr> DajPktGrOInnychAtrybutach()
    {
      return DajPktGr("POM_PUNKTY_GR_INNE_ATR");
    }

    public List<InformacjeOBrakuSpojnosciPktGr> DajPktGrORoznychWspolrzednych()
    {
      return DajPktGr("POM_PUNKTY_GR_INNE_WSP");
    }

    /// <summary>
    /// Here the county, session and current-version filters apply to the joined EGB_PKTGRANICZNY
    /// rows rather than to the helper table. Column 0 is the error number and columns 1–4 form the
    /// point, so IDOBIEKTU lands in IdentyfikatorEwidObiektu.
    /// </summary>
    private List<InformacjeOBrakuSpojnosciPktGr> DajPktGr(string tabelaPomocnicza)
    {
      return Polaczenie.Pobierz(_kontekstPolaczenia,
        new DanePobrania<List<InformacjeOBrakuSpojnosciPktGr>>
        {
          Zapytanie = $@"
SELECT POM.NUMER_BLEDU,
       P.PRZESTRZENNAZW, P.LOKALNYID, P.WERSJAID, P.IDOBIEKTU
  FROM {_nazwaSchematu}.{tabelaPomocnicza} POM
  JOIN {_nazwaSchematu}.EGB_PKTGRANICZNY P ON P.IDOBIEKTU=POM.IDOBIEKTU
 WHERE P.POW_KOD_TERYT=:P0 AND P.IDSESJI=:P1 AND P.KONIECWERSJAOBIEKT IS NULL",
          TworzenieParametrowZapytania = () => UtworzParametry(_kodTerytPowiatu, _idSesji),
          ObslugaWynikowZapytania = OdczytajPktGr
        });
    }

    /// <summary>
    /// Offsets 0 and 4 assume the first four columns describe one object and the next four the
    /// other.
    /// </summary>
    private static InformacjeONachodzeniu OdczytajInformacjeONachodzeniu(OracleDataReader dr)
    {
      return
        new InformacjeONachodzeniu
        {
          Obiekt1 = OdczytajObiekt(dr, 0),
          Obiekt2 = OdczytajObiekt(dr, 4)
        };
    }

    /// <summary>
    /// The whole reader is consumed, with one group per distinct error number and each row's point
    /// appended to its group. Rows with a null error number are dropped. For example, rows (5,A),
    /// (5,B), (8,C) give group 5 holding A and B, and group 8 holding C. An empty reader gives an
    /// empty list.
    /// </summary>
    private static List<InformacjeOBrakuSpojnosciPktGr> OdczytajPktGr(OracleDataReader dr)
    {
      var grupy = new Dictionary<long, InformacjeOBrakuSpojnosciPktGr>();
      while (dr.Read())
      {
        if (dr.IsDBNull(0)) continue;
        long numerBledu = ToInt64(dr[0]);
        InformacjeOBrakuSpojnosciPktGr grupa;
        if (!grupy.TryGetValue(numerBledu, out grupa))
        {
          grupa = new InformacjeOBrakuSpojnosciPktGr {NumerBledu = numerBledu};
          grupy[numerBledu] = grupa;
        }
        var punktGr = OdczytajObiekt(dr, 1);
        grupa.PunktyGr.Add(punktGr);
      }

      return grupy.Values.ToList();
    }

    private static ElementWynikuAnalizySpojnosci OdczytajObiekt(OracleDataReader dr)
    {
      return OdczytajObiekt(dr, 0);
    }

    /// <summary>
    /// Four consecutive columns starting at indeks are read. A null string becomes "" and a null
    /// date becomes DateTime.MinValue, so these fields are never null. IdObiektu and Identyfikator
    /// are left unset.
    /// </summary>
    private static ElementWynikuAnalizySpojnosci OdczytajObiekt(OracleDataReader dr, int indeks)
    {
      return new ElementWynikuAnalizySpojnosci
      {
        IdentyfikatorObiektu = new IdentyfikatorObiektu
        {
          PrzestrzenNazw = dr.IsDBNull(indeks) ? "" : dr.GetString(indeks),
          LokalnyId = dr.IsDBNull(indeks + 1) ? "" : dr.GetString(indeks + 1),
          WersjaId = dr.IsDBNull(indeks + 2) ? DateTime.MinValue : dr.GetDateTime(indeks + 2)
        },
        IdentyfikatorEwidObiektu = dr.IsDBNull(indeks + 3) ? "" : dr.GetString(indeks + 3)
      };
    }
  }

  public class ElementWynikuAnalizySpojnosci
  {
    public IdentyfikatorObiektu IdentyfikatorObiektu;
    public string IdentyfikatorEwidObiektu;
  }

  public class IdentyfikatorObiektu
  {
    public string PrzestrzenNazw;
    public string LokalnyId;
    public System.DateTime WersjaId;
    public string IdObiektu;
    public string Identyfikator;
  }

  /// <summary>
  /// PunktyGr is created together with the object and cannot be replaced, so OdczytajPktGr can add
  /// to it straight after construction.
  /// </summary>
  public class InformacjeOBrakuSpojnosciPktGr
  {
    public long NumerBledu;
    public readonly System.Collections.Generic.List<ElementWynikuAnalizySpojnosci> PunktyGr =
      new System.Collections.Generic.List<ElementWynikuAnalizySpojnosci>();
  }

  public class InformacjeONachodzeniu
  {
    public ElementWynikuAnalizySpojnosci Obiekt1;
    public ElementWynikuAnalizySpojnosci Obiekt2;
  }

  public class OpcjeKontroliPolozeniaWGranicachKraju
  {
    public string IdSesji;
    public string Schemat;
    public string Tabela;
    public System.Collections.Generic.IList<string> Kolumny;
  }
}
