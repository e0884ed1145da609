/*
 * The same shape as IdZlecenDictionary in the Egbil namespace: a long-to-string dictionary plus a
 * TotalCount that is set separately and need not equal the dictionary's Count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Nkw
{
    [DataContract]
    public class UsersDictionary
    {
        private Dictionary<long, string> _Wartosci;
        private long _Total;

        [DataMember]
        public Dictionary<long, string> Wartosci
        {
            get { return _Wartosci; }
            set { _Wartosci = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }
}
