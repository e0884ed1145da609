/*
 * The same fields as WynikListaKW plus a tresc_kw string, without inheriting from it. Both strings
 * stay null and both ints stay 0 unless a caller or an incoming message sets them.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Nkw
{
    [DataContract]
    public class WynikTrescKW
    {
        string numer_kw;
        string tresc_kw;
        int recordsCount;
        int lp;

        [DataMember]
        public string Numer_kw { get => numer_kw; set => numer_kw = value; }
        [DataMember]
        public string Tresc_kw { get => tresc_kw; set => tresc_kw = value; }
        [DataMember]
        public int RecordsCount { get => recordsCount; set => recordsCount = value; }
        [DataMember]
        public int Lp { get => lp; set => lp = value; }
    }
}
