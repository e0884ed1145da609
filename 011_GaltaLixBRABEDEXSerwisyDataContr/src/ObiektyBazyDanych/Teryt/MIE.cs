/*
 * Carries a Key/Value string pair for WCF, with Key stored in field id and Value in nazwaMie;
 * either may be null.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt
{
    [DataContract]
    public class MIE
    {
        private string id;
        private string nazwaMie;

        [DataMember]
        public string Key
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Value
        {
            get { return nazwaMie; }
            set { nazwaMie = value; }
        }
    }
}
