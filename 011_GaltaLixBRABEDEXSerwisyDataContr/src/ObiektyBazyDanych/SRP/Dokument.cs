/*
 * Pairs a document serial number with its expiry date for WCF transfer. An unset DataWaznosci
 * stays DateTime.MinValue, which a reader cannot tell apart from an explicit MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.SRP
{
    [DataContract]
    public class Dokument
    {
        [DataMember]
        public DateTime DataWaznosci
        {
            get;
            set;
        }

        [DataMember]
        public string NumerSeryjny
        {
            get;
            set;
        }
    }
}
