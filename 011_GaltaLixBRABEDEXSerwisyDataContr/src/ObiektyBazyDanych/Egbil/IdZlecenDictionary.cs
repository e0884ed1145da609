/*
 * A serializable pair of a long-to-string dictionary and a separate total count. The two are set
 * independently, so TotalCount need not equal Wartosci.Count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class IdZlecenDictionary
    {
        /// <summary>
        /// This field has no initializer, so it stays null until a caller or the serializer sets
        /// it.
        /// </summary>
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
