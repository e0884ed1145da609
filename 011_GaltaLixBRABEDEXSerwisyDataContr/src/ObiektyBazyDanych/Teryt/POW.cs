/*
 * Holds Key, Value and Teryt strings for WCF, backed by the fields id, nazwaPow and teryt. The
 * class has no logic, so an empty or null Teryt passes through unchanged.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Teryt
{
    [DataContract]
    public class POW
    {
        private string id;
        private string nazwaPow;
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
            get { return nazwaPow; }
            set { nazwaPow = value; }
        }

        [DataMember]
        public string Teryt
        {
            get { return teryt; }
            set { teryt = value; }
        }
    }
}
