/*
 * Carries one row of a lookup keyed by IDSTRONYTRANSAKCJI across a WCF data contract. Each of the
 * six public properties is backed by a private field and marked DataMember, so
 * DataContractSerializer writes and reads the properties by name and never the fields themselves.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_STRONYTRANSAKCJI
    {
        private Int64 _IDSTRONYTRANSAKCJI;
        private Int64 _KODSTRONYTRANSAKCJI;
        private String _NAZWASTRONYTRANSAKCJI;
        private String _KODDORAPORTU;
        private Int64 _PRIORYTET;
        private Int64 _CZYAKTYWNY;

        [DataMember]
        public Int64 IDSTRONYTRANSAKCJI { get { return _IDSTRONYTRANSAKCJI; } set { _IDSTRONYTRANSAKCJI = value; } }

        [DataMember]
        public Int64 KODSTRONYTRANSAKCJI { get { return _KODSTRONYTRANSAKCJI; } set { _KODSTRONYTRANSAKCJI = value; } }

        [DataMember]
        public String NAZWASTRONYTRANSAKCJI { get { return _NAZWASTRONYTRANSAKCJI; } set { _NAZWASTRONYTRANSAKCJI = value; } }

        [DataMember]
        public String KODDORAPORTU { get { return _KODDORAPORTU; } set { _KODDORAPORTU = value; } }

        [DataMember]
        public Int64 PRIORYTET { get { return _PRIORYTET; } set { _PRIORYTET = value; } }

        /// <summary>
        /// CZYAKTYWNY is Int64 here. A missing element on deserialization leaves it at 0, which a
        /// reader cannot tell apart from an explicit 0.
        /// </summary>
        [DataMember]
        public Int64 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

    }

}
