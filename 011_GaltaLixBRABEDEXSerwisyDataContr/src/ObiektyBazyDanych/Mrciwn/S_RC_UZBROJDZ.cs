/*
 * Has the same shape as S_RC_UZBROJBUD, passing IDUZBROJDZ, a code, name, description, report code
 * and priority through DataMember properties without checks.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_UZBROJDZ
    {
        private Int64 _IDUZBROJDZ;
        private String _KODUZBROJDZ;
        private String _NAZWAUZBROJDZ;
        private String _OPISUZBROJDZ;
        private String _KODDORAPORTU;
        private Int64 _PRIORYTET;
        private Int32 _CZYAKTYWNY;

        [DataMember]
        public Int64 IDUZBROJDZ { get { return _IDUZBROJDZ; } set { _IDUZBROJDZ = value; } }

        [DataMember]
        public String KODUZBROJDZ { get { return _KODUZBROJDZ; } set { _KODUZBROJDZ = value; } }

        [DataMember]
        public String NAZWAUZBROJDZ { get { return _NAZWAUZBROJDZ; } set { _NAZWAUZBROJDZ = value; } }

        [DataMember]
        public String OPISUZBROJDZ { get { return _OPISUZBROJDZ; } set { _OPISUZBROJDZ = value; } }

        [DataMember]
        public String KODDORAPORTU { get { return _KODDORAPORTU; } set { _KODDORAPORTU = value; } }

        [DataMember]
        public Int64 PRIORYTET { get { return _PRIORYTET; } set { _PRIORYTET = value; } }

        /// <summary>
        /// Unlike S_RC_UZBROJBUD, CZYAKTYWNY here is Int32, so one mapping routine cannot serve
        /// both classes for this member without a conversion. A value above Int32.MaxValue, such as
        /// 2147483648, would not fit.
        /// </summary>
        [DataMember]
        public Int32 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

    }

}
