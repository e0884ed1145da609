/*
 * Carries one row with an id, a version number and its description as a WCF data contract.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class WERSJA_BAZY
    {
        private Int64 _ID;
        private String _NUMER_WERSJI;
        private String _OPIS_WERSJI;

        [DataMember]
        public Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// NUMER_WERSJI is a String, so an ordinal comparison puts "10" before "9".
        /// </summary>
        [DataMember]
        public String NUMER_WERSJI { get { return _NUMER_WERSJI; } set { _NUMER_WERSJI = value; } }

        [DataMember]
        public String OPIS_WERSJI { get { return _OPIS_WERSJI; } set { _OPIS_WERSJI = value; } }

    }

}
