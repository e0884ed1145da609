/*
 * Collects, for one session of a schema, the data needed to notify KSEP about changes. For each
 * table listed in the configuration text it runs three Oracle queries that sort the object
 * versions written in the session into added, removed and modified. It then reads the session's
 * change record together with its linked documents and technical operat records. Table metadata is
 * loaded once in the constructor and used only to decide whether a tested attribute is compared as
 * geometry. Every query binds the session id or change id as :P0 and maps each row through
 * OdczytajObiekt into a dictionary of attribute name to value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System.IO;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{  
  /// <summary>
  /// Wykonuje operacje potrzebne do zawiadomienia KSEP o zmianach
  /// </summary>
  public class OperacjeNaBazieZawiadomienieDoKsep
  {
    /// <summary>
    /// Konfiguracja testowanych klas (nazwa tabeli, atrybut id, atrybuty do testowania zmian)
    /// </summary>
    private const String
      Konfiguracja = @"
EGB_JEDEWID::idJednostkiEwid
EGB_OBREB::idObrebu,nazwaWlasna,geometria
EGB_ARKUSZ:IDARKUSZA:geometria,idArkusza
EGB_DZIALKA::idDzialki,powierzchniaEwidencyjna,geometria,georeferencja,waznoscOd,waznoscDo
EGB_KLASOUZYTEK::OFU,OZU,OZK,POWEWIDKLASOUZYTKU
EGB_KONTURUZYTGRUNT:IDUZYTKU:OFU,geometria
EGB_KONTURKLAS:IDKONTURU:idKonturu,OZU,OZK,geometria";


    /// <summary>
    /// Holds the session's EGB_ZMIANA row: its object id, which keys the document and operat
    /// queries, and its acceptance date.
    /// </summary>
    private class Zmiana
    {
      public String Id;
      /// <summary>
      /// Left at default(DateTime) when DATAAKCEPTACJIZMIANY is null, because OdczytajZmiane sets
      /// it only for a non-null value.
      /// </summary>
      public DateTime Data;
    }

    /// <summary>
    /// Informacje o połączeniu z bazą
    /// </summary>
    private readonly KontekstPolaczenia _kontekstPolaczenia;
    /// <summary>
    /// Nazwa schematu
    /// </summary>
    private readonly String _nazwaSchematu;
    /// <summary>
    /// Identyfikator sesji
    /// </summary>
    private readonly String _idSesji;

    /// <summary>
    /// Metadane tabel
    /// </summary>
    private readonly IDictionary<String, MetadaneTabeli> _daneTabel;

    /// <summary>
    /// Konstruktor, pobiera metadane tabel schematu
    /// </summary>
    /// <param name="kontekstPolaczenia">Kontekst polaczenia</param>
    /// <param name="nazwaSchematu">Nazwa schematu</param>
    /// <param name="idSesji">Sesja bdot</param>
    public OperacjeNaBazieZawiadomienieDoKsep(KontekstPolaczenia kontekstPolaczenia, String nazwaSchematu, String idSesji)
    {
      _kontekstPolaczenia = kontekstPolaczenia;
      _nazwaSchematu = nazwaSchematu;
      _idSesji = idSesji;

      // Metadata is fetched once here, so CzyGeometria answers from this snapshot for every table
      // queried later.
      _daneTabel = MetadaneTabeli.Pobierz(kontekstPolaczenia, nazwaSchematu);
    }

    /// <summary>
    /// Pobiera dane potrzebne do zawiadomienia
    /// </summary>
    public DaneZawiadomieniaDoKsep PobierzDaneZawiadomienia()
    {
      DaneZawiadomieniaDoKsep dane = new DaneZawiadomieniaDoKsep();

      //dane na temat obiektów
      using (StringReader sr = new StringReader(Konfiguracja))
      {
        String linia;
        while ((linia = sr.ReadLine()) != null)
        {
          // The configuration literal begins with a line break, so its first line is empty after
          // trimming and the next check skips it.
          linia = linia.Trim();

          if (linia == "") continue;

          // Each line has the form table:id attributes:tested attributes. For example,
          // "EGB_ARKUSZ:IDARKUSZA:geometria,idArkusza" gives tabela EGB_ARKUSZ, id attributes
          // [IDARKUSZA] and tested [geometria, idArkusza]. A line with fewer than two colons would
          // make cz[2] throw.
          String[] cz = linia.Split(new[] { ':' });

          String tabela = cz[0];
          // RemoveEmptyEntries turns an empty middle part, as in "EGB_OBREB::...", into no extra
          // id attributes, so only idobiektu and wersjaid are read.
          String[] atrybutyId = cz[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
          // Union keeps the order and drops exact duplicates, so for EGB_ARKUSZ the result is
          // [idobiektu, wersjaid, IDARKUSZA]. These names are both the selected columns and the
          // keys of each Obiekt.
          String[] atrybuty = new[] { "idobiektu", "wersjaid" }.Union(atrybutyId).ToArray();

          // Tested attributes are only compared inside the modified-object query; they are not
          // added to the selected columns.
          String[] badaneAtrybuty = cz[2].Split(new[] { ',' });

          // Each table runs its three queries in turn, and each result is stored under the table
          // name in the matching collection.
          dane.Dodane.Add(tabela, this.PobierzDodane(tabela, atrybuty));
          dane.Usuniete.Add(tabela, this.PobierzUsuniete(tabela, atrybuty));
          dane.Zmienione.Add(tabela, this.PobierzZmienione(tabela, atrybuty, badaneAtrybuty));
        }

        // The change record is read once, after all tables. With no EGB_ZMIANA row for the
        // session, DataZmiany, Dokumenty and Operaty keep the values they were created with.
        Zmiana aktualnaZmiana = this.PobierzZmiane();

        if (aktualnaZmiana != null)
        {
          dane.DataZmiany = aktualnaZmiana.Data;
          dane.Dokumenty.AddRange(this.PobierzDokumenty(aktualnaZmiana.Id));
          dane.Operaty.AddRange(this.PobierzOperaty(aktualnaZmiana.Id));
        }
      }

      return dane;
    }

    /// <summary>
    /// Pobiera dodane obiekty
    /// </summary>
    private List<DaneZawiadomieniaDoKsep.Obiekt> PobierzDodane(String tabela, String[] atrybuty)
    {
      // An open version (koniecwersjaobiekt null) counts as added only when the session holds no
      // closed version of the same idobiektu. The single :P0 parameter, used in both the outer
      // query and the subquery, is the session id.
      return _kontekstPolaczenia.Pobierz(new DanePobrania<List<DaneZawiadomieniaDoKsep.Obiekt>>
                                        {
                                          Zapytanie = String.Format(
@"
select {0},PPRAWUTWWEROBIEKTU_IDOBIEKTU PPRAW
  from {1}.{2} t1
 where idsesji=:P0
       and koniecwersjaobiekt is null
       and not exists (select 1
                         from {1}.{2} t2
                        where t2.idobiektu=t1.idobiektu and
                              t2.idsesji=:P0 and
                              t2.koniecwersjaobiekt is not null)", String.Join(",", atrybuty), _nazwaSchematu, tabela),
                                          TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(_idSesji),
                                          ObslugaWynikowZapytania = dr1 =>
                                                           dr1.OdczytajListeRekordowBazy(
                                                               dr2 => this.OdczytajObiekt(dr2, atrybuty))
                                        });
    }

    /// <summary>
    /// Pobiera usunięte obiekty
    /// </summary>
    private List<DaneZawiadomieniaDoKsep.Obiekt> PobierzUsuniete(String tabela, String[] atrybuty)
    {
      // Mirror of PobierzDodane: a closed version counts as removed only when the session holds no
      // open version of the same object. An object whose old version was closed and replaced in
      // the session is therefore not reported here.
      return _kontekstPolaczenia.Pobierz(new DanePobrania<List<DaneZawiadomieniaDoKsep.Obiekt>>
      {
        Zapytanie = String.Format(
@"
select {0},PPRAWUSOBIEKTU_IDOBIEKTU PPRAW
  from {1}.{2} t1
 where idsesji=:P0
       and koniecwersjaobiekt is  not null
       and not exists (select 1
                         from {1}.{2} t2
                        where t2.idobiektu=t1.idobiektu and
                              t2.idsesji=:P0 and
                              t2.koniecwersjaobiekt is null)", String.Join(",", atrybuty), _nazwaSchematu, tabela),
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(_idSesji),
        ObslugaWynikowZapytania = dr1 =>
                                    dr1.OdczytajListeRekordowBazy(
                                        dr2 => this.OdczytajObiekt(dr2, atrybuty))
      });
    }

    /// <summary>
    /// Pobiera zmienione obiekty
    /// </summary>
    private List<DaneZawiadomieniaDoKsep.Obiekt> PobierzZmienione(String tabela, String[] atrybuty, String[] badaneAtrybuty)
    {
      // Builds a query for open versions that have a closed version of the same object in the
      // session differing in at least one tested attribute.
      StringBuilder zapytanie = new StringBuilder();

      zapytanie.AppendFormat(
@"
select {0},PPRAWUTWWEROBIEKTU_IDOBIEKTU PPRAW
  from {1}.{2} t1
 where idsesji=:P0
       and koniecwersjaobiekt is null
       and exists (select 1
                     from {1}.{2} t2
                    where t2.idobiektu=t1.idobiektu and
                          t2.idsesji=:P0 and
                          t2.koniecwersjaobiekt is not null and (", String.Join(",", atrybuty), _nazwaSchematu, tabela);

      Boolean pierwszaIteracja = true;

      // For each attribute the predicate is true when at least one side is non-null and either one
      // side is null or the values differ, so two nulls count as equal. The predicates are joined
      // with or.
      foreach (String atrybut in badaneAtrybuty)
      {
        if (pierwszaIteracja) pierwszaIteracja = false;
        else zapytanie.Append(" or");

        zapytanie.AppendFormat(
@"
                          (t2.{0} is not null or t1.{0} is not null) and ", atrybut);

        // Geometry columns are compared with SDO_GEOM.RELATE using mask EQUAL and tolerance 0.005.
        // It returns 'FALSE' when the shapes are not equal within that tolerance.
        if (this.CzyGeometria(tabela, atrybut))
        {
          zapytanie.AppendFormat("(t2.{0} is null or t1.{0} is null or SDO_GEOM.RELATE(t2.{0}, 'EQUAL', t1.{0}, 0.005)='FALSE')", atrybut);
        }
        else
        {
          zapytanie.AppendFormat("(t2.{0} is null or t1.{0} is null or t2.{0} != t1.{0})", atrybut);
        }

      }

      // Closes the parenthesis opened after "and (" and the one of the exists subquery. For [OFU,
      // geometria] the text becomes "and (A1 and B1 or A2 and B2))". Because and binds tighter
      // than or, each attribute's pair of conditions stays grouped.
      zapytanie.Append("))");

      return _kontekstPolaczenia.Pobierz(new DanePobrania<List<DaneZawiadomieniaDoKsep.Obiekt>>
      {
        Zapytanie = zapytanie.ToString(),
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(_idSesji),
        ObslugaWynikowZapytania = dr1 => dr1.OdczytajListeRekordowBazy(dr2 => this.OdczytajObiekt(dr2, atrybuty))
      });
    }

    /// <summary>
    /// Czy atrybut jest atrybutem geometrycznym
    /// </summary>
    private Boolean CzyGeometria(String tabela, String atrybut)
    {
      MetadaneTabeli tab;

      // An unknown table or column falls back to false, so the attribute is compared with != as a
      // plain value.
      if (!_daneTabel.TryGetValue(tabela, out tab)) return false;

      MetadaneTabeli.Kolumna brabedex;

      if (!tab.Kolumny.TryGetValue(atrybut, out brabedex)) return false;

      return brabedex.TypDanych == MetadaneTabeli.TypDanych.Geometria;
    }


    /// <summary>
    /// Pobiera informację o dokumentach
    /// </summary>
    private List<DaneZawiadomieniaDoKsep.Obiekt> PobierzDokumenty(String idZmiany)
    {
      // Reads current document versions (KONIECWERSJAOBIEKT null) linked to the change through
      // EGB_ZMIANA_DOK, matching both the change id and its STARTOBIEKT. The column aliases equal
      // the names passed to OdczytajObiekt, which looks columns up by name.
      return _kontekstPolaczenia.Pobierz(new DanePobrania<List<DaneZawiadomieniaDoKsep.Obiekt>>
      {
        Zapytanie = String.Format(
@"
select d.DATADOK DATADOK,d.DATADOK_NIL DATADOK_NIL,d.RODZAJDOK RODZAJDOK,d.TYTUL,d.SYGNATURADOK SYGNATURADOK
  from {0}.bt_dokument d
  join {0}.EGB_ZMIANA_DOK zd on d.idobiektu=zd.DOK_IDOBIEKTU
  join {0}.egb_zmiana z on z.idobiektu=zd.EGB_ZMIANA_IDOBIEKTU and z.STARTOBIEKT=zd.STARTOBIEKT
 where D.KONIECWERSJAOBIEKT is null and z.idobiektu=:P0", _nazwaSchematu),
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZmiany),
        ObslugaWynikowZapytania =
           dr1 =>
           dr1.OdczytajListeRekordowBazy(
             dr2 => this.OdczytajObiekt(dr2,
                                   new[] { "DATADOK", "DATADOK_NIL", "RODZAJDOK", "TYTUL", "SYGNATURADOK" }))
      });
    }

    /// <summary>
    /// Follows the same pattern as PobierzDokumenty for technical operat records linked through
    /// EGB_ZMIANA_OT. It reads the operat id and acceptance date together with their _NIL companion
    /// columns.
    /// </summary>
    private List<DaneZawiadomieniaDoKsep.Obiekt> PobierzOperaty(String idZmiany)
    {
      return _kontekstPolaczenia.Pobierz(new DanePobrania<List<DaneZawiadomieniaDoKsep.Obiekt>>
      {
        Zapytanie = String.Format(
@"
select o.IDOPERATUWGPZGIK IDOPERATUWGPZGIK, o.IDOPERATUWGPZGIK_NIL IDOPERATUWGPZGIK_NIL,
       o.DATAPRZYJECIADOPZGIK DATAPRZYJECIADOPZGIK, o.DATAPRZYJECIADOPZGIK_NIL DATAPRZYJECIADOPZGIK_NIL
  from {0}.EGB_OPERATTECHNICZNY o
  join {0}.EGB_ZMIANA_OT zo on o.idobiektu=zo.OT_IDOBIEKTU
  join {0}.egb_zmiana z on z.idobiektu=zo.EGB_ZMIANA_IDOBIEKTU and z.STARTOBIEKT=zo.STARTOBIEKT
 where o.KONIECWERSJAOBIEKT is null and z.idobiektu=:P0", _nazwaSchematu),
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZmiany),
        ObslugaWynikowZapytania =
           dr1 =>
           dr1.OdczytajListeRekordowBazy(
             dr2 => this.OdczytajObiekt(dr2,
                                   new[] { "IDOPERATUWGPZGIK", "IDOPERATUWGPZGIK_NIL", "DATAPRZYJECIADOPZGIK", "DATAPRZYJECIADOPZGIK_NIL" }))
      });
    }

    /// <summary>
    /// Odczytuje obiekt z bazy danych
    /// </summary>
    /// <param name="dr">Data Reader</param>
    /// <param name="atrybuty">atrybuty</param>
    private DaneZawiadomieniaDoKsep.Obiekt OdczytajObiekt(OracleDataReader dr, String[] atrybuty)
    {
      // Builds a name-to-value dictionary in the order of atrybuty. A name missing from the result
      // set makes GetOrdinal throw, and DBNull is stored as null so that callers only need to test
      // for null.
      DaneZawiadomieniaDoKsep.Obiekt obiekt = new DaneZawiadomieniaDoKsep.Obiekt();

      foreach (String atrybut in atrybuty)
      {
        obiekt.Atrybuty.Add(atrybut, dr.IsDBNull(
          dr.GetOrdinal(atrybut))
          ? null
          : dr[atrybut]);
      }

      return obiekt;
    }

    /// <summary>
    /// Pobiera zmianę zapisaną w sesji
    /// </summary>
    private Zmiana PobierzZmiane()
    {
      return _kontekstPolaczenia.Pobierz(new DanePobrania<Zmiana>
      {
        Zapytanie = String.Format(
@"
select IDOBIEKTU,DATAAKCEPTACJIZMIANY
  from {0}.EGB_ZMIANA
 where IDSESJI=:P0", _nazwaSchematu),
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(_idSesji),
        ObslugaWynikowZapytania = OdczytajZmiane
      });
    }
    /// <summary>
    /// Odczytuje obiekt z bazy danych
    /// </summary>
    /// <param name="dr">Data Reader</param>
    private static Zmiana OdczytajZmiane(OracleDataReader dr)
    {
      // Only the first row is read, so any further EGB_ZMIANA rows for the session are ignored.
      // With no row the method returns null, which PobierzDaneZawiadomienia checks.
      if (!dr.Read()) return null;

      Zmiana zmiana = new Zmiana
                        {
                          Id = dr.GetString(dr.GetOrdinal("IDOBIEKTU"))
                        };

      if (!dr.IsDBNull(dr.GetOrdinal("DATAAKCEPTACJIZMIANY")))
      {
        zmiana.Data = dr.GetDateTime(dr.GetOrdinal("DATAAKCEPTACJIZMIANY"));
      }

      return zmiana;
    }
  }
}
