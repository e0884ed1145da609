/*
 * Pairs IDTRANSAKCJI with IDGMINY and IDPOWIATU under its own key IDTRANSAKCJEGMINY, together with
 * a status and two timestamps. It is a WCF data contract with no logic in any accessor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class TRANSAKCJEGMINY
    {
        private Int64 _IDTRANSAKCJEGMINY;
        private Int64 _IDTRANSAKCJI;
        private Int64 _IDGMINY;
        private Int32 _STATUS;
        private DateTime _DATAUTW;
        private DateTime _DATAWER;
        private Int64 _IDPOWIATU;

        [DataMember]
        public Int64 IDTRANSAKCJEGMINY { get { return _IDTRANSAKCJEGMINY; } set { _IDTRANSAKCJEGMINY = value; } }

        [DataMember]
        public Int64 IDTRANSAKCJI { get { return _IDTRANSAKCJI; } set { _IDTRANSAKCJI = value; } }

        [DataMember]
        public Int64 IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }

        [DataMember]
        public Int32 STATUS { get { return _STATUS; } set { _STATUS = value; } }

        /// <summary>
        /// DATAUTW and DATAWER are non-nullable DateTime, so an unset value is serialized as
        /// DateTime.MinValue rather than left out. A reader cannot tell an unset value from an
        /// explicit MinValue.
        /// </summary>
        [DataMember]
        public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }

        [DataMember]
        public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }

        [DataMember]
        public Int64 IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }

    }

}
