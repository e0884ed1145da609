/*
 * Transfers one row of a lookup keyed by IDUZBROJBUD, with a code, name, description, report code,
 * priority and active flag, all as plain DataMember properties over private fields. No Order is
 * set on the attributes, so DataContractSerializer emits the members in alphabetical order. Moving
 * properties around in the source therefore does not change the XML.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_UZBROJBUD
    {
        private Int64 _IDUZBROJBUD;
        private String _KODUZBROJBUD;
        private String _NAZWAUZBROJBUD;
        private String _OPISUZBROJBUD;
        private String _KODDORAPORTU;
        private Int64 _PRIORYTET;
        private Int64 _CZYAKTYWNY;

        [DataMember]
        public Int64 IDUZBROJBUD { get { return _IDUZBROJBUD; } set { _IDUZBROJBUD = value; } }

        [DataMember]
        public String KODUZBROJBUD { get { return _KODUZBROJBUD; } set { _KODUZBROJBUD = value; } }

        [DataMember]
        public String NAZWAUZBROJBUD { get { return _NAZWAUZBROJBUD; } set { _NAZWAUZBROJBUD = value; } }

        [DataMember]
        public String OPISUZBROJBUD { get { return _OPISUZBROJBUD; } set { _OPISUZBROJBUD = value; } }

        [DataMember]
        public String KODDORAPORTU { get { return _KODDORAPORTU; } set { _KODDORAPORTU = value; } }

        [DataMember]
        public Int64 PRIORYTET { get { return _PRIORYTET; } set { _PRIORYTET = value; } }

        [DataMember]
        public Int64 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

    }

}
