/*
 * A serializable row holding a numer_kw string and two ints. When a value is not supplied, the
 * ints default to 0 and the string to null.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Nkw
{
    [DataContract]
    public class WynikListaKW
    {
        string numer_kw;
        int recordsCount;
        int lp;

        [DataMember]
        public string Numer_kw { get => numer_kw; set => numer_kw = value; }
        [DataMember]
        public int RecordsCount { get => recordsCount; set => recordsCount = value; }
        [DataMember]
        public int Lp { get => lp; set => lp = value; }
    }
}
