/*
 * Holds one DCLokalPomPrzyn record as a WCF data contract derived from DcStan. The base receives
 * only the status and three dates. All five long? ids, including IDPOWIATU, are declared here and
 * copied unchecked.
 */
using System;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca dane o POMPRZYN saego lokalu
    /// 
    /// </summary>
    [DataContract]
    public class DCLokalPomPrzyn : DcStan
    {
        private long? _IDGMINY;

        [DataMember]
        public long? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        private long? _IDLOKALEPOMPRZYN;

        [DataMember]
        public long? IDLOKALEPOMPRZYN
        {
            get { return _IDLOKALEPOMPRZYN; }
            set { _IDLOKALEPOMPRZYN = value; }
        }

        private long? _IDLOKALU;

        [DataMember]
        public long? IDLOKALU
        {
            get { return _IDLOKALU; }
            set { _IDLOKALU = value; }
        }

        private long? _IDRODZPOMPRZYN;

        [DataMember]
        public long? IDRODZPOMPRZYN
        {
            get { return _IDRODZPOMPRZYN; }
            set { _IDRODZPOMPRZYN = value; }
        }

        /// <summary>
        /// IDPOWIATU belongs to this class rather than to the DcStan base.
        /// </summary>
        private long? _IDPOWIATU;

        [DataMember]
        public long? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }


        /// <summary>
        /// Status and dates come first, then the five ids in field order. All five ids are long?,
        /// so the compiler does not check their order.
        /// </summary>
        public DCLokalPomPrzyn(
            EStatusObiektu? p_status,
            DateTime? p_dataUtw,
            DateTime? p_dataWer,
                    DateTime? p_dataArch,
            long? p_IDGMINY,
            long? p_IDLOKALEPOMPRZYN,
            long? p_IDLOKALU,
            long? p_IDRODZPOMPRZYN,
            long? p_IDPOWIATU)
            : base(p_status, p_dataUtw, p_dataWer, p_dataArch)
        {
            _IDGMINY = p_IDGMINY;
            _IDLOKALEPOMPRZYN = p_IDLOKALEPOMPRZYN;
            _IDLOKALU = p_IDLOKALU;
            _IDRODZPOMPRZYN = p_IDRODZPOMPRZYN;
            _IDPOWIATU = p_IDPOWIATU;
        }


    }
}
