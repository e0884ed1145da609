/*
 * Has the same Key/Value pair shape as MIE, with Value backed by nazwaUlicy; both strings are
 * serialized under the property names.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt
{
    [DataContract]
    public class ULICE
    {
        private string id;
        private string nazwaUlicy;

        [DataMember]
        public string Key
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Value
        {
            get { return nazwaUlicy; }
            set { nazwaUlicy = value; }
        }
    }
}
