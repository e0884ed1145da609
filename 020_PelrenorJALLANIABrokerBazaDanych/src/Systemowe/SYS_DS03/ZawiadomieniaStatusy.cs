/*
 * Reads and appends status-history rows of ZAWIADOMIENIA_STATUSY through a KontekstPolaczenia.
 * Reading binds a ZAWIADOMIENIE_ID into a SELECT and maps each reader row with the private mapper.
 * Appending takes two calls on the same context. First a sequence value is fetched. Then an INSERT
 * ... SELECT copies the current STATUS and DATA_AKTUALNEGO_STATUSU of the matching ZAWIADOMIENIA
 * row under that new ID.
 */
using System.Collections.Generic;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
  public class ZawiadomieniaStatusy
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
    public long ZAWIADOMIENIE_ID { get; set; }

    /// <summary>
    /// <para>TYP: NVARCHAR2</para>
    /// <para>AKCEPTUJE NULL: NIE</para>
    /// </summary>
    public EStatusZawiadomienia STATUS { get; set; }

    /// <summary>
    /// <para>TYP: TIMESTAMP WITH TIME ZONE</para>
    /// <para>AKCEPTUJE NULL: NIE</para>
    /// </summary>
    public global::System.DateTimeOffset DATA { get; set; }

    #endregion

    #region Tabela - metody statyczne

    /// <summary>
    /// Columns are found by name, so the column order that SELECT * returns does not matter.
    /// </summary>
    static ZawiadomieniaStatusy OdczytajZawiadomieniaStatusy(Oracle.DataAccess.Client.OracleDataReader dr)
    {
      return new ZawiadomieniaStatusy()
      {
        ID = dr.GetInt64(dr.GetOrdinal("ID")),
        ZAWIADOMIENIE_ID = dr.GetInt64(dr.GetOrdinal("ZAWIADOMIENIE_ID")),
        STATUS = dr.OdczytajWyliczenie<EStatusZawiadomienia>("STATUS"),
        DATA = dr.GetDateTime(dr.GetOrdinal("DATA")),
      };
    }

    /// <summary>
    /// Ordering by ID returns the history in the order the sequence issued the row IDs.
    /// </summary>
    public static List<ZawiadomieniaStatusy> PobierzZawiadomienieWgZawiadomienieId<T>(KontekstPolaczenia kontekst, long idZawiadomienia)
    {
      return kontekst.Pobierz(new DanePobrania<List<ZawiadomieniaStatusy>>
      {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = @"SELECT * FROM ZAWIADOMIENIA_STATUSY WHERE ZAWIADOMIENIE_ID = :P0 ORDER BY ID",
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZawiadomienia),
        ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajZawiadomieniaStatusy)
      });
    }

    static long PobierzNastepnyIdentyfikatorZawiadomieniaStatusy(KontekstPolaczenia kontekst)
    {
      return kontekst.Pobierz(new DanePobrania<long>
      {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = @"SELECT ZAWIADOMIENIA_STATUSY_SEQ.nextval ID FROM DUAL",
        ObslugaWynikowZapytania = dr =>
        {
          dr.Read();
          // GetDecimal yields the NUMBER as a decimal, and Convert.ToInt64 throws
          // OverflowException if the value is outside the long range.
          return global::System.Convert.ToInt64((decimal)dr.GetDecimal(dr.GetOrdinal("ID")));
        }
      });
    }

    /// <summary>
    /// The new row copies whatever status ZAWIADOMIENIA holds at this moment, so that status must
    /// be updated before this call. If no ZAWIADOMIENIA row has ID idZawiadomienia, the SELECT
    /// returns nothing and no row is inserted, but the sequence value fetched here is still used
    /// up.
    /// </summary>
    public static void DodajZawiadomienieStatus(KontekstPolaczenia kontekst, long idZawiadomienia)
    {
      var id = ZawiadomieniaStatusy.PobierzNastepnyIdentyfikatorZawiadomieniaStatusy(kontekst);
      kontekst.Wykonaj(new DaneWykonania
      {
        TypZapytania = TypZapytania.Tekst,
        Zapytanie = @"INSERT INTO ZAWIADOMIENIA_STATUSY(ID,ZAWIADOMIENIE_ID,STATUS,DATA) (SELECT :P0, ID, STATUS, DATA_AKTUALNEGO_STATUSU FROM ZAWIADOMIENIA WHERE ID = :P1)",
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(id, idZawiadomienia)
      });
    }

    #endregion
  }
}
