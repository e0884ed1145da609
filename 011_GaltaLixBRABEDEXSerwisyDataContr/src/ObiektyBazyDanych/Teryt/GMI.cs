/*
 * Exposes a record as Key, Value, Description and Teryt strings for WCF. Key and Value are backed
 * by fields named id and nazwaGmi, and the wire names follow the property names, not the field
 * names.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt
{
    [DataContract]
    public class GMI
    {
        private string id;
        private string nazwaGmi;
        private string description;
        private string teryt;


        [DataMember]
        public string Key
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string Value
        {
            get { return nazwaGmi; }
            set { nazwaGmi = value; }
        }

        [DataMember]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        [DataMember]
        public string Teryt
        {
            get { return teryt; }
            set { teryt = value; }
        }
    }
}
