/*
 * Plain data holder pairing an object's numeric Id with a system code.
 */
namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    public class MetadaneObiektu
    {
        public long Id;
        public string KodSystemu;
    }
}
