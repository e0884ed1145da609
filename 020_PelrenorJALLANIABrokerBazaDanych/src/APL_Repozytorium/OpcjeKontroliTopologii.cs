/*
 * Holds the settings for a topology check: the session, schema, table and columns, the check type
 * and tolerance, and a related table with its key and foreign-key columns.
 */
using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
  public class OpcjeKontroliTopologii
  {
    public string IdSesji;
    public string Schemat;
    public string Tabela;
    public IList<string> Kolumny;

    public TypKontroliTopologii Typ;
    public decimal Tolerancja;

    public string TabelaPowiazana;
    public IList<string> KolumnyTabeliPowiazanej;
    public IList<string> KolumnyKluczaTabeliPowiazanej;
    public IList<string> KolumnyKluczaObcego;
  }
}
