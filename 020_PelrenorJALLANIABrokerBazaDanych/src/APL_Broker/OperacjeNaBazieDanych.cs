/*
 * Static Oracle queries over the ZAWIADOMIENIA and SUBSKRYPCJA_PESEL tables. Each one hands
 * KontekstPolaczenia.Pobierz a DanePobrania with text SQL, a factory whose arguments are listed in
 * the order of :P0, :P1, :P2, and a handler that turns the OracleDataReader into the result. The
 * PESEL methods move rows through STATUS values and need a fixed call order. First all rows with
 * the operation code go to -2. Then batches of them go to -1 and are read. Last, the -1 rows are
 * moved to a final status.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Broker
{
    public class OperacjeNaBazieDanych
    {
        /// <summary>
        /// Returns (ID, KOD_NADAWCY, NUMER_KOLEJNY) for the addressee's verified Egib2Jallania
        /// notifications with NUMER_KOLEJNY above 1. ROW_NUMBER per sender keeps only each sender's
        /// lowest number. For example, a sender with rows numbered 2, 3 and 5 yields only the row
        /// with 2. Rows are ordered by DATA_AKTUALNEGO_STATUSU. Number 1 is excluded here and is
        /// read by PobierzNajstarszeZawiadomienieInicjalne.
        /// </summary>
        public static List<Tuple<long, string, long>> PobierzNajstarszeZawiadomieniaEgib2JallaniaWPodzialeNaSystemyEgib(KontekstPolaczenia kontekstPolaczenia, string identyfikatorSystemuJallania)
        {
            //logika operacji pobierz
            return kontekstPolaczenia.Pobierz(new DanePobrania<List<Tuple<long, string, long>>>
                                                  {
                                                      TypZapytania = TypZapytania.Tekst,
                                                      Zapytanie = "SELECT ID, KOD_NADAWCY,NUMER_KOLEJNY FROM (SELECT Z.*,ROW_NUMBER() OVER (PARTITION BY Z.KOD_NADAWCY ORDER BY Z.NUMER_KOLEJNY) RW FROM ZAWIADOMIENIA Z WHERE Z.KOD_ADRESATA=:P0 AND Z.NUMER_KOLEJNY>1 AND TYP='Egib2Jallania' AND STATUS='ZweryfikowaneSkladniowo')T WHERE T.RW=1 ORDER BY DATA_AKTUALNEGO_STATUSU",
                                                      TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(identyfikatorSystemuJallania),
                                                      ObslugaWynikowZapytania = delegate(OracleDataReader dr)
                                                                                    {
                                                                                        var zwracana = new List<Tuple<long, string, long>>();
                                                                                        while (dr.Read())
                                                                                        {
                                                                                            // Tuple items follow the SELECT column order: ID,
                                                                                            // sender code, sequence number.
                                                                                            zwracana.Add(Tuple.Create(dr.GetInt64(0),dr.GetString(1),dr.GetInt64(2)));
                                                                                        }
                                                                                        return zwracana;
                                                                                    }
                                                  });
        }

        /// <summary>
        /// Returns at most one ID, the verified notification with NUMER_KOLEJNY=1 that has the
        /// earliest DATA_AKTUALNEGO_STATUSU, or an empty list. The sort sits in a subquery because
        /// Oracle assigns ROWNUM before an ORDER BY in the same query. Unlike the method above, it
        /// has no TYP filter.
        /// </summary>
        public static List<long> PobierzNajstarszeZawiadomienieInicjalne(KontekstPolaczenia kontekstPolaczenia, string identyfikatorSystemuJallania)
        {
            //logika operacji pobierz
            return kontekstPolaczenia.Pobierz(new DanePobrania<List<long>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT ID FROM (SELECT ID FROM ZAWIADOMIENIA WHERE KOD_ADRESATA=:P0 AND NUMER_KOLEJNY=1 AND STATUS='ZweryfikowaneSkladniowo' ORDER BY DATA_AKTUALNEGO_STATUSU) WHERE ROWNUM=1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(identyfikatorSystemuJallania),
                ObslugaWynikowZapytania = delegate(OracleDataReader dr)
                {
                    List<long> zwracana= new List<long>();
                    while (dr.Read())
                    {
                        zwracana.Add(dr.GetInt64(0));
                    }
                    return zwracana;
                }
            });
        }

        /// <summary>
        /// Moves every row whose STATUS equals kodOperacji to -2 and returns the count from
        /// RecordsAffected. This must run before the batch marking below, which only looks at -2
        /// rows.
        /// </summary>
        public static long OznaczNumeryPeselPrzeznaczoneDoPrzeprowadzeniaOperacji(KontekstPolaczenia kontekstPolaczenia, int kodOperacji)
        {
            return kontekstPolaczenia.Pobierz(new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE SUBSKRYPCJA_PESEL SET STATUS=:P0 WHERE STATUS=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(-2,kodOperacji),
                ObslugaWynikowZapytania = dr=>dr.RecordsAffected
            });
        }

        /// <summary>
        /// Marks up to maksymalnaLiczbaNumerowPesel rows from -2 to -1. With no ORDER BY, ROWNUM
        /// picks unspecified rows. For example, 250 rows at -2 with the default 100 take calls
        /// returning 100, 100, 50 and then 0.
        /// </summary>
        public static long OznaczNumeryPeselPrzeznaczoneDoPrzekazaniaWElementarnejOperacji(KontekstPolaczenia kontekstPolaczenia, int maksymalnaLiczbaNumerowPesel=100)
        {
            return kontekstPolaczenia.Pobierz(new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "update SUBSKRYPCJA_PESEL SET STATUS=:P0 WHERE STATUS=:P1 and rownum<=:P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(-1, -2, maksymalnaLiczbaNumerowPesel),
                ObslugaWynikowZapytania = dr => dr.RecordsAffected
            });
        }

        /// <summary>
        /// Reads the rows currently at -1, the batch marked above, into a map from ID to
        /// NUMER_PESEL. It is empty if no batch is marked.
        /// </summary>
        public static Dictionary<long,string> PobierzNumeryPeselDoPrzekazania(KontekstPolaczenia kontekstPolaczenia)
        {
            return kontekstPolaczenia.Pobierz(new DanePobrania<Dictionary<long,string>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "select ID, NUMER_PESEL from SUBSKRYPCJA_PESEL WHERE STATUS=:P0",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(-1),
                ObslugaWynikowZapytania = delegate(OracleDataReader dr)
                                              {
                                                  var zwracana = new Dictionary<long,string>();
                                                  while (dr.Read())
                                                  {
                                                      zwracana.Add(dr.GetInt64(0),dr.GetString(1));
                                                  }
                                                  return zwracana;
                                              }
            });
        }

        /// <summary>
        /// Closes a batch by moving all -1 rows to the given status and returns how many were
        /// updated. After this, the next batch call can take more -2 rows.
        /// </summary>
        public static long OznaczNumeryPeselJakoPrzekazane(KontekstPolaczenia kontekstPolaczenia, int status)
        {
            return kontekstPolaczenia.Pobierz(new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "update SUBSKRYPCJA_PESEL SET STATUS=:P0 WHERE STATUS=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(status, -1),
                ObslugaWynikowZapytania = dr => dr.RecordsAffected
            });
        }
    }
}
