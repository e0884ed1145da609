/*
 * Holds one street record for WCF transfer as ten Int64, Int32 and String values. Each value is a
 * DataMember property over a private field, and no accessor has any logic, so what is set is
 * exactly what is serialized. Wire element names come from the property names, so renaming a
 * property breaks clients that still expect the old name.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_ULICE
    {
        private Int64 _IDPOWIATU;
        private Int64 _IDULICY;
        private Int64 _IDMIEJSC;
        private String _NAZWASKROCONAULICY;
        private String _NAZWAPELNAULICY;
        private Int64 _IDDOK;
        private Int32 _CZYAKTYWNY;
        private Int64 _IDTRANS;
        private Int64 _IDOBIEKTU_EGBIL;
        private Int64 _IDINSTANCJI_EGBIL;

        [DataMember]
        public Int64 IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }

        [DataMember]
        public Int64 IDULICY { get { return _IDULICY; } set { _IDULICY = value; } }

        [DataMember]
        public Int64 IDMIEJSC { get { return _IDMIEJSC; } set { _IDMIEJSC = value; } }

        /// <summary>
        /// The short and full street names are separate strings with no link enforced here, so
        /// either may be null while the other is set.
        /// </summary>
        [DataMember]
        public String NAZWASKROCONAULICY { get { return _NAZWASKROCONAULICY; } set { _NAZWASKROCONAULICY = value; } }

        [DataMember]
        public String NAZWAPELNAULICY { get { return _NAZWAPELNAULICY; } set { _NAZWAPELNAULICY = value; } }

        [DataMember]
        public Int64 IDDOK { get { return _IDDOK; } set { _IDDOK = value; } }

        /// <summary>
        /// CZYAKTYWNY is Int32 in this class but Int64 in S_RC_STRONYTRANSAKCJI, so copying between
        /// the two needs a conversion.
        /// </summary>
        [DataMember]
        public Int32 CZYAKTYWNY { get { return _CZYAKTYWNY; } set { _CZYAKTYWNY = value; } }

        [DataMember]
        public Int64 IDTRANS { get { return _IDTRANS; } set { _IDTRANS = value; } }

        [DataMember]
        public Int64 IDOBIEKTU_EGBIL { get { return _IDOBIEKTU_EGBIL; } set { _IDOBIEKTU_EGBIL = value; } }

        [DataMember]
        public Int64 IDINSTANCJI_EGBIL { get { return _IDINSTANCJI_EGBIL; } set { _IDINSTANCJI_EGBIL = value; } }

    }

}
