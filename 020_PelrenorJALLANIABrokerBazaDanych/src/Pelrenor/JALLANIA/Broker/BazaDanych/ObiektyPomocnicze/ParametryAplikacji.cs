/*
 * Reads and writes named string values in the PARAMETRY_APLIKACJI table and keeps several of them
 * in static fields so later reads skip the database. Each typed accessor converts between its type
 * and the stored string, using invariant culture for numbers. Reads go through
 * PobierzWartoscParametru, which opens its own PolaczenieBazyDanych. Writes go through
 * ZapiszWartoscParametru, which opens a connection, inserts or updates the row and commits.
 * PobierzKolejnaWartoscParametru works apart from the caches: it increments a numeric row inside
 * the caller's context. The caches are process-wide static fields, so a value changed in the table
 * by other code is seen here only once the field is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using System.Text;
using JALLANIA.Wspolne.BazaDanych;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using System.Data;
namespace Pelrenor.JALLANIA.Broker.BazaDanych.ObiektyPomocnicze
{
  public class ParametryAplikacji
  {
    #region Zmienne prywatne
    /// <summary>
    /// The text of each member, taken with ToString, is the NAZWA key in the table, except
    /// OstatniNumerZawiadomieniaEgib2Jallania, which is only used as a prefix that a system code is
    /// appended to.
    /// </summary>
    public enum NazwaParametru { DataOstatniegoPobraniaSubskrypcji, KluczUzytkownikaRegon, OstatniNumerZawiadomieniaJallania2Egib,
    OstatniNumerZawiadomieniaJallania2Prg, OstatniNumerZawiadomieniaJallania2Ksep, OstatniNumerZawiadomieniaEgib2Jallania, OminWeryfikacjeDlaZawiadomienia};
    #endregion
    
    #region stale
    /// <summary>
    /// Dates are stored as text in this exact pattern, with hyphens instead of colons between the
    /// time parts, and ParseExact accepts only this same pattern when reading them back.
    /// </summary>
    private const string WzorzecDatyICzasu = "yyyy-MM-dd HH-mm-ss";
    #endregion
    #region cache'owane parametry aplikacji
    
    /// <summary>
    /// Holds one cached number per system code; a code is added only after a successful read or a
    /// write.
    /// </summary>
    private static readonly Dictionary<string, long> OstatniNumerZawiadomieniaEgib2Jallania = new Dictionary<string, long>(); //klucz - kodSystemu

    /// <summary>
    /// Returns the cached value unless a reload is forced. A missing or empty row gives 0 and is
    /// not cached, so the next call queries the database again. A non-numeric stored value makes
    /// long.Parse throw.
    /// </summary>
    public static long PobierzOstatniNumerZawiadomieniaEgib2Jallania(string kodSystemu, bool wymusPobranieZBazyDanych = false)
    {
      if (!wymusPobranieZBazyDanych && OstatniNumerZawiadomieniaEgib2Jallania.ContainsKey(kodSystemu))
      {
        return OstatniNumerZawiadomieniaEgib2Jallania[kodSystemu];
      }

      string nazwaParametru = OkreslNazweParametruOstatniegoNumeruZawiadomieniaEgib2Jallania(kodSystemu);
      var wartoscParametruString = PobierzWartoscParametru(nazwaParametru);
      if (String.IsNullOrEmpty(wartoscParametruString))
      {
        return 0;
      }
      long result = long.Parse(wartoscParametruString, CultureInfo.InvariantCulture);
      OstatniNumerZawiadomieniaEgib2Jallania[kodSystemu] = result;
      return result;
    }

    /// <summary>
    /// Writes the database first and updates the cache only afterwards, so a failed write leaves
    /// the cached number unchanged.
    /// </summary>
    public static void ZapiszOstatniNumerZawiadomieniaEgib2Jallania(string kodSystemu, long numerZawiadomienia)
    {
      var nazwaParametru = OkreslNazweParametruOstatniegoNumeruZawiadomieniaEgib2Jallania(kodSystemu);
      ZapiszWartoscParametru(nazwaParametru, numerZawiadomienia.ToString(CultureInfo.InvariantCulture));
      if (OstatniNumerZawiadomieniaEgib2Jallania.ContainsKey(kodSystemu))
      {
        OstatniNumerZawiadomieniaEgib2Jallania[kodSystemu] = numerZawiadomienia;
        return;
      }
      OstatniNumerZawiadomieniaEgib2Jallania.Add(kodSystemu,numerZawiadomienia);
    }

    private static string OkreslNazweParametruOstatniegoNumeruZawiadomieniaEgib2Jallania(string kodSystemu)
    {
      // For system code "A1" this gives "OstatniNumerZawiadomieniaEgib2Jallania_A1", one row per
      // system.
      return $"{NazwaParametru.OstatniNumerZawiadomieniaEgib2Jallania}_{kodSystemu}";
    }

    /// <summary>
    /// Null means either not loaded yet or no value found; the getter cannot tell these apart and
    /// queries again.
    /// </summary>
    private static DateTime? _dataOstatniegoPobraniaSubskrypcji;

    public static void WymusPobranieDatyOstatniegoPobraniaSubskrypcji()
    {
      // Only a null result is skipped here. An empty string is passed on to ParseExact, which
      // throws FormatException for it.
      var wynik = PobierzWartoscParametru(NazwaParametru.DataOstatniegoPobraniaSubskrypcji);
      if (wynik != null)
        _dataOstatniegoPobraniaSubskrypcji =
          DateTime.ParseExact(wynik, WzorzecDatyICzasu, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// While the field stays null, every get goes back to the database. The setter rejects null,
    /// stores the text form and caches the value only after the write succeeds.
    /// </summary>
    public static DateTime? DataOstatniegoPobraniaSubskrypcji
    {
      get
      {
        if (!_dataOstatniegoPobraniaSubskrypcji.HasValue)
        {
          WymusPobranieDatyOstatniegoPobraniaSubskrypcji();
        }

        return _dataOstatniegoPobraniaSubskrypcji;
      }
      set
      {
        if (!value.HasValue)
        {
          throw new Exception("Data ostaniego pobrania subskrypcji nie może być wartością NULL");
        }
        var wynik = value.Value.ToString(WzorzecDatyICzasu);
        ZapiszWartoscParametru(NazwaParametru.DataOstatniegoPobraniaSubskrypcji, wynik);
        _dataOstatniegoPobraniaSubskrypcji = value;
      }
    }

    /// <summary>
    /// Null is the "not loaded" marker, so a stored empty string counts as loaded and is not
    /// fetched again.
    /// </summary>
    private static string _kluczUzytkownikaRegon = null;

    public static void WymusPobranieKluczaUzytkownikaRegon()
    {
      _kluczUzytkownikaRegon = PobierzWartoscParametru(NazwaParametru.KluczUzytkownikaRegon);
    }

    public static string KluczUzytkownikaRegon
    {
      get
      {
        if (_kluczUzytkownikaRegon == null)
        {
          WymusPobranieKluczaUzytkownikaRegon();
        }
        return _kluczUzytkownikaRegon;
      }
      set
      {
        if (value == null)
        {
          throw new Exception("Klucz użytkownika REGON nie może być wartością NULL");
        }
        ZapiszWartoscParametru(NazwaParametru.KluczUzytkownikaRegon, value);
        _kluczUzytkownikaRegon = value;
      }
    }
    /// <summary>
    /// -1 is the "not loaded" marker. Setting -1 through the property therefore makes the next get
    /// read the table again.
    /// </summary>
    private static long _ostatniNumerZawiadomieniaJallania2Egib = -1;

    /// <summary>
    /// On first read a missing or empty row is created with 0, so after one get the row always
    /// exists. The Prg and Ksep properties below follow the same pattern with their own rows.
    /// </summary>
    public static long OstatniNumerZawiadomieniaJallania2Egib
    {
      get
      {
        if (_ostatniNumerZawiadomieniaJallania2Egib == -1)
        {
          var wynik = PobierzWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Egib);
          if (!String.IsNullOrEmpty(wynik))
          {
            _ostatniNumerZawiadomieniaJallania2Egib = long.Parse(wynik, CultureInfo.InvariantCulture);
          }
          else
          {
            _ostatniNumerZawiadomieniaJallania2Egib = 0;
            ZapiszWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Egib,
              _ostatniNumerZawiadomieniaJallania2Egib.ToString(CultureInfo.InvariantCulture));
          }
        }
        return _ostatniNumerZawiadomieniaJallania2Egib;
      }
      set
      {
        _ostatniNumerZawiadomieniaJallania2Egib = value;
        ZapiszWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Egib,
          _ostatniNumerZawiadomieniaJallania2Egib.ToString(CultureInfo.InvariantCulture));
      }
    }
    private static long _ostatniNumerZawiadomieniaJallania2Prg = -1;

    public static long OstatniNumerZawiadomieniaJallania2Prg
    {
      get
      {
        if (_ostatniNumerZawiadomieniaJallania2Prg == -1)
        {
          var wynik = PobierzWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Prg);
          if (!String.IsNullOrEmpty(wynik))
          {
            _ostatniNumerZawiadomieniaJallania2Prg = long.Parse(wynik, CultureInfo.InvariantCulture);
          }
          else
          {
            _ostatniNumerZawiadomieniaJallania2Prg = 0;
            ZapiszWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Prg,
              _ostatniNumerZawiadomieniaJallania2Prg.ToString(CultureInfo.InvariantCulture));
          }
        }
        return _ostatniNumerZawiadomieniaJallania2Prg;
      }
      set
      {
        _ostatniNumerZawiadomieniaJallania2Prg = value;
        ZapiszWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Prg,
          _ostatniNumerZawiadomieniaJallania2Prg.ToString(CultureInfo.InvariantCulture));
      }
    }
    private static long _ostatniNumerZawiadomieniaJallania2Ksep = -1;

    public static long OstatniNumerZawiadomieniaJallania2Ksep
    {
      get
      {
        if (_ostatniNumerZawiadomieniaJallania2Ksep == -1)
        {
          var wynik = PobierzWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Ksep);
          if (!String.IsNullOrEmpty(wynik))
          {
            _ostatniNumerZawiadomieniaJallania2Ksep = long.Parse(wynik, CultureInfo.InvariantCulture);
          }
          else
          {
            _ostatniNumerZawiadomieniaJallania2Ksep = 0;
            ZapiszWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Ksep,
              _ostatniNumerZawiadomieniaJallania2Ksep.ToString(CultureInfo.InvariantCulture));
          }
        }
        return _ostatniNumerZawiadomieniaJallania2Ksep;
      }
      set
      {
        _ostatniNumerZawiadomieniaJallania2Ksep = value;
        ZapiszWartoscParametru(NazwaParametru.OstatniNumerZawiadomieniaJallania2Ksep,
          _ostatniNumerZawiadomieniaJallania2Ksep.ToString(CultureInfo.InvariantCulture));
      }
    }

    #endregion

    /// <summary>
    /// Increments the row in a single UPDATE with RETURNING, so the read and the write happen in
    /// one statement; a stored "41" becomes 42 and 42 is returned. It runs in the caller's context
    /// and does not commit, so the caller must commit. TO_NUMBER fails for a non-numeric value.
    /// None of the static caches are read or changed.
    /// </summary>
    public static long PobierzKolejnaWartoscParametru(KontekstPolaczenia kontekst, string nazwaParametru)
    {
      var parametrWynik = new OracleParameter(":P1", OracleDbType.Int64, ParameterDirection.Output);

      Polaczenie.Wykonaj(kontekst, new DaneWykonania(){ TypZapytania = TypZapytania.Tekst, 
        Zapytanie = "UPDATE PARAMETRY_APLIKACJI SET WARTOSC = TO_NUMBER(WARTOSC) + 1 WHERE NAZWA = :P0 RETURNING WARTOSC INTO :P1",
      TworzenieParametrowZapytania = () => new [] { new OracleParameter(":P0", nazwaParametru), parametrWynik } });
      // A null output means the UPDATE matched no row. The row is then inserted with value 1, and
      // 1 is returned as the first number.
      if (((OracleDecimal)parametrWynik.Value).IsNull)
      {
        Polaczenie.Wykonaj(kontekst, new DaneWykonania()
        {
          TypZapytania = TypZapytania.Tekst,
          Zapytanie = "INSERT INTO PARAMETRY_APLIKACJI(NAZWA, WARTOSC) VALUES(:P0, 1)",
          TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwaParametru) });
        return 1;
      }
      return ((OracleDecimal)parametrWynik.Value).ToInt64();
    }


    #region zczytywanie parametrów

    /// <summary>
    /// Opens a short-lived connection for a single read; nothing is committed.
    /// </summary>
    public static string PobierzWartoscParametru(NazwaParametru nazwaParametru)
    {
      using (var pb = new PolaczenieBazyDanych())
      {
        return PobierzWartoscParametru(pb.Kontekst, nazwaParametru.ToString());
      }
    }
    private static string PobierzWartoscParametru(string nazwaParametru)
    {
      using (var pb = new PolaczenieBazyDanych())
      {
        return PobierzWartoscParametru(pb.Kontekst, nazwaParametru);
      }
    }

    /// <summary>
    /// A database NULL becomes an empty string, so callers that test with IsNullOrEmpty treat NULL
    /// and an empty value alike.
    /// </summary>
    private static string OdczytajParametryAplikacji(OracleDataReader dr)
    {
      if (!dr.IsDBNull(dr.GetOrdinal("WARTOSC")))
      {
        return dr.GetString(dr.GetOrdinal("WARTOSC"));
      }
      else
      {
        return "";
      }
    }

    /// <summary>
    /// Looks the row up by NAZWA and turns the record into a string with
    /// OdczytajParametryAplikacji.
    /// </summary>
    private static string PobierzWartoscParametru(KontekstPolaczenia kontekst, string nazwaParametru)
    {
      return Polaczenie.Pobierz(kontekst,
        new DanePobrania<string>()
        {
          TypZapytania = TypZapytania.Tekst,
          Zapytanie = "SELECT NAZWA, WARTOSC FROM PARAMETRY_APLIKACJI WHERE NAZWA=:P0",
          TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwaParametru),
          ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajParametryAplikacji)
        });
    }

    #endregion

    private static void ZapiszWartoscParametru(NazwaParametru nazwaParametru, string wartoscParametru)
    {
      ZapiszWartoscParametru(nazwaParametru.ToString(), wartoscParametru);
    }

    /// <summary>
    /// Each call is its own transaction: it opens a connection, writes and commits before
    /// returning.
    /// </summary>
    private static void ZapiszWartoscParametru(string nazwaParametru, string wartoscParametru)
    {
      using (var pb = new PolaczenieBazyDanych())
      {
        ZapiszWartoscParametru(pb.Kontekst, nazwaParametru, wartoscParametru);
        pb.Zatwierdz();
      }
    }

    /// <summary>
    /// Counts the matching rows first, then runs INSERT when the count is zero and UPDATE
    /// otherwise. In both statements the value is :P0 and the name is :P1, matching the order in
    /// which UtworzParametry receives them.
    /// </summary>
    private static void ZapiszWartoscParametru(KontekstPolaczenia kontekst, string nazwaParametru, string wartoscParametru)
    {
      var liczbaWierszy = Polaczenie.Pobierz(kontekst,
        new DanePobrania<decimal>()
        {
          TypZapytania = TypZapytania.Tekst,
          Zapytanie = "SELECT COUNT(*) FROM PARAMETRY_APLIKACJI WHERE NAZWA=:P0",
          TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwaParametru),
          ObslugaWynikowZapytania = dr =>
          {
            // COUNT(*) always returns exactly one row, so a single Read is enough before taking
            // column 0.
            dr.Read();
            return dr.GetDecimal(0);
          }
        });

      Polaczenie.Wykonaj(kontekst,
        new DaneWykonania
        {
          TypZapytania = TypZapytania.Tekst,
          Zapytanie = liczbaWierszy == decimal.Zero ? "INSERT INTO PARAMETRY_APLIKACJI(WARTOSC, NAZWA) VALUES(:P0,:P1)" : "UPDATE PARAMETRY_APLIKACJI SET WARTOSC = :P0 WHERE NAZWA = :P1",
          TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(wartoscParametru, nazwaParametru)
        });

    }

  }
}
