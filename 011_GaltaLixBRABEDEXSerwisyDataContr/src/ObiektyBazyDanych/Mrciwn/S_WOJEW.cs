/*
 * Holds one row keyed by IDWOJEWS, with a name, KODTERYT, an active flag and IDTRANS, exposed to
 * WCF through DataMember properties.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_WOJEW
    {
        private Int64 _IDWOJEWS;
        private String _NAZWAWOJEW;
        private String _KODTERYT;
        private Int32 _CZYAKTYWNY;
        private Int64 _IDTRANS;

        [DataMember]
        public Int64 IDWOJEWS { get { return _IDWOJEWS; } set { _IDWOJEWS = value; } }

        [DataMember]
        public String NAZWAWOJEW { get { return _NAZWAWOJEW; } set { _NAZWAWOJEW = value; } }

        /// <summary>
        /// KODTERYT is a String, so a code such as "02" keeps its leading zero; stored as a number
        /// it would become 2.
        /// </summary>
        [DataMember]
        public String KODTERYT { get { return _KODTERYT; } set { _KODTERYT = value; } }

        [DataMember]
        public Int32 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

        [DataMember]
        public Int64 IDTRANS { get { return _IDTRANS; } set { _IDTRANS = value; } }

    }

}
