/*
 * Holds one address record for WCF transfer: an id, the KodWojewodztwa/Wojewodztwo and
 * KodGminy/Gmina pairs, a locality, a nested Ulica object and a postcode.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.SRP
{
    [DataContract]
    public class DanePobytu
    {
        [DataMember]
        public string AdresZameldowaniaId { get; set; }

        [DataMember]
        public string KodWojewodztwa { get; set; }

        [DataMember]
        public string Wojewodztwo { get; set; }

        [DataMember]
        public string KodGminy { get; set; }

        [DataMember]
        public string Gmina { get; set; }

        [DataMember]
        public string MiejscowoscDzielnica { get; set; }

        /// <summary>
        /// Ulica is the only nested member and may be null, so readers must check it before
        /// touching its members.
        /// </summary>
        [DataMember]
        public Ulica Ulica { get; set; }

        [DataMember]
        public string KodPocztowy { get; set; }
    }
}
