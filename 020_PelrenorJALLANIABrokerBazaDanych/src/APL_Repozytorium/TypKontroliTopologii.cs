/*
 * Declares a three-member enum, Duplikaty, Domkniecie and MinimalnaLiczbaWierzcholkow, with no
 * behaviour.
 */
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
  public enum TypKontroliTopologii { Duplikaty, Domkniecie, MinimalnaLiczbaWierzcholkow }
}
