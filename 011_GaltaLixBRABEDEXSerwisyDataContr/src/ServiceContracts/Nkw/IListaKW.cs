/*
 * WCF contract for paged listings of queries and of users. Both query searches take their filters
 * as strings and page with start and limit. They sort by a column name and a direction that are
 * also passed as strings.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Nkw
{
  using System.Collections.Generic;
  using System.ServiceModel;
  using DataContracts.ObiektyBazyDanych.Nkw;
  using DataContracts.UserRights;

  [ServiceContract ]
  public interface IListaKW
  {
    /// <summary>
    /// The date bounds are strings, not DateTime, so serialization does not check their format. For
    /// example, start 20 and limit 10 ask for a page of ten rows beginning at offset 20.
    /// </summary>
    [OperationContract ]
    List<ListaZapytanNKW> ZapytanieOListeKW(UserSession pUserSession, 
                                              string nazwa_uzytkownika, 
                                              string data_zlecenia_od, 
                                              string data_zlecenia_do, 
                                              string wojewodztwo, 
                                              string powiat, 
                                              string gmina, 
                                              string miejscowosc, 
                                              string kod_wydzialu_kw, 
                                              string status_zlecenia, 
                                              int start, 
                                              int limit, 
                                              string sortKolumna,
                                              string sortTyp);
    /// <summary>
    /// This uses the same paging and sorting parameters as ZapytanieOListeKW, with one numer_kw
    /// filter instead of the location filters.
    /// </summary>
    [OperationContract ]
    List<ListaZapytanOTrescNKW> ZapytanieOTrescKW(UserSession pUserSession, 
                                                    string nazwa_uzytkownika, 
                                                    string data_od, 
                                                    string data_do, 
                                                    string numer_kw, 
                                                    string status_zlecenia, 
                                                    int start, 
                                                    int limit, 
                                                    string sortKolumna,
                                                    string sortTyp);

    /// <summary>
    /// Unlike the other two operations, this takes a raw session guid string instead of a
    /// UserSession, and it names its sort direction dir rather than sortTyp.
    /// </summary>
    [OperationContract]
    UsersDictionary GetUsersDictionary(string pSessionGuid, 
                                        bool pUserName, 
                                        string pValue, 
                                        int start, 
                                        int limit,
                                        string sort,
                                        string dir);
  }
}
