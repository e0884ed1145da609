/*
 * Holds Key, Value and Teryt strings for WCF. Teryt reads and writes the field terytWoj, so the
 * serialized element is named Teryt even though the field name differs, as in GMI and POW.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt
{
    [DataContract]
    public class WOJ
    {
        private string id;
        private string nazwaWojew;
        private string terytWoj;


        [DataMember]
        public string Key
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Value
        {
            get { return nazwaWojew; }
            set { nazwaWojew = value; }
        }

        [DataMember]
        public string Teryt
        {
            get { return terytWoj; }
            set { terytWoj = value; }
        }
    }
}
