/*
 * Reads and appends status-history rows of ZLECENIA_STATUSY through a KontekstPolaczenia. Reading
 * binds a ZLECENIE_ID into a SELECT and maps each reader row with the private mapper. Appending
 * takes two calls on the same context. First a sequence value is fetched. Then a row is inserted
 * with that ID, the status given by the caller, and the database date.
 */
using System.Collections.Generic;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Pelrenor.JALLANIA.Broker.Definicje;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
  public class ZleceniaStatusy
  {
    #region Tabela - struktura

    /// <summary>
    /// <para>TYP: NUMBER</para>
    /// <para>AKCEPTUJE NULL: NIE</para>
    /// </summary>
    public long ID { get; set; }

    /// <summary>
    /// <para>TYP: NUMBER</para>
    /// <para>AKCEPTUJE NULL: NIE</para>
    /// </summary>
    public long ZLECENIE_ID { get; set; }

    /// <summary>
    /// <para>TYP: NVARCHAR2</para>
    /// <para>AKCEPTUJE NULL: NIE</para>
    /// </summary>
    public EStatusZlecenia STATUS { get; set; }

    /// <summary>
    /// <para>TYP: TIMESTAMP WITH TIME ZONE</para>
    /// <para>AKCEPTUJE NULL: NIE</para>
    /// </summary>
    public global::System.DateTimeOffset DATA { get; set; }

    #endregion

    #region Tabela - metody statyczne

    static ZleceniaStatusy OdczytajZleceniaStatusy(Oracle.DataAccess.Client.OracleDataReader dr)
    {
      return new ZleceniaStatusy()
      {
        ID = dr.GetInt64(dr.GetOrdinal("ID")),
        ZLECENIE_ID = dr.GetInt64(dr.GetOrdinal("ZLECENIE_ID")),
        STATUS = dr.OdczytajWyliczenie<EStatusZlecenia>("STATUS"),
        DATA = dr.GetDateTime(dr.GetOrdinal("DATA")),
      };
    }

    /// <summary>
    /// Rows come back in ID order, which is the order in which the sequence issued them.
    /// </summary>
    public static List<ZleceniaStatusy> PobierzStatusyWgIdZlecenia<T>(KontekstPolaczenia kontekst, long idZlecenia)
    {
      return kontekst.Pobierz(new DanePobrania<List<ZleceniaStatusy>>
      {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = @"SELECT * FROM ZLECENIA_STATUSY WHERE ZLECENIE_ID = :P0 ORDER BY ID",
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZlecenia),
        ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajZleceniaStatusy)
      });
    }

    static long PobierzNastepnyIdentyfikatorZleceniaStatusy(KontekstPolaczenia kontekst)
    {
      return kontekst.Pobierz(new DanePobrania<long>
      {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = @"SELECT ZLECENIA_STATUSY_SEQ.nextval ID FROM DUAL",
        ObslugaWynikowZapytania = dr =>
        {
          dr.Read();
          // The column can be read as ID only because the query gives nextval the alias ID.
          return global::System.Convert.ToInt64((decimal)dr.GetDecimal(dr.GetOrdinal("ID")));
        }
      });
    }

    /// <summary>
    /// DATA is set by SYSDATE, the database server's clock at insert time, not by the caller.
    /// UtworzParametry&lt;object&gt; lets the two longs and the status string share one argument
    /// list, bound in order as :P0, :P1 and :P2.
    /// </summary>
    public static void DodajStatusZlecenia(KontekstPolaczenia kontekst, long idZlecenia, EStatusZlecenia nowyStatusZlecenia)
    {
      var id = ZleceniaStatusy.PobierzNastepnyIdentyfikatorZleceniaStatusy(kontekst);
      kontekst.Wykonaj(new DaneWykonania
      {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = @"INSERT INTO ZLECENIA_STATUSY(ID,ZLECENIE_ID,STATUS,DATA) VALUES (:P0, :P1, :P2, SYSDATE)",
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(id, idZlecenia, nowyStatusZlecenia.ToString())
      });
    }

    #endregion
  }
}
