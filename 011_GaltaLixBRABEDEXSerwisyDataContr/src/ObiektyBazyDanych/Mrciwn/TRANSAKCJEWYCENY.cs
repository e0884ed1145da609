/*
 * Carries one transaction record keyed by IDOBIEKTU_RC for WCF. It holds ids for the trading form,
 * both sides and the valuation purpose, plus a tender number, three timestamps, a status, remarks,
 * area, value and two register strings. All nineteen members are DataMember properties that store
 * and return their private field unchanged, so any check on the values has to happen in the code
 * that fills or reads the object. Related records are carried only as Int64 ids, not as nested
 * objects.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class TRANSAKCJEWYCENY
    {
        private Int64 _IDOBIEKTU_RC;
        private String _IDENTYFIKATOR;
        private Int64 _IDFORMYOBROTU;
        private String _NUMERPRZETARGU;
        private Int64 _IDSTRONYSPRZEDAJACEJ;
        private Int64 _IDSTRONYKUPUJACEJ;
        private Int64 _IDCELUWYCENY;
        private DateTime _DATAUTW;
        private DateTime _DATAWER;
        private Int32 _STATUS;
        private DateTime _DATATRANSAKCJI;
        private String _UWAGA;
        private Int64 _IDPOWIATU;
        private Int32 _CZYSPMIESZK;
        private Int64 _POWEWID;
        private Int64 _WARTOSC;
        private Int32 _RODZAJZAPISU;
        private String _NRYZMIANEGIB;
        private String _NRDZIENNIKAZGLOSZENEGIB;

        [DataMember]
        public Int64 IDOBIEKTU_RC { get { return _IDOBIEKTU_RC; } set { _IDOBIEKTU_RC = value; } }

        [DataMember]
        public String IDENTYFIKATOR { get { return _IDENTYFIKATOR; } set { _IDENTYFIKATOR = value; } }

        [DataMember]
        public Int64 IDFORMYOBROTU { get { return _IDFORMYOBROTU; } set { _IDFORMYOBROTU = value; } }

        [DataMember]
        public String NUMERPRZETARGU { get { return _NUMERPRZETARGU; } set { _NUMERPRZETARGU = value; } }

        /// <summary>
        /// Seller and buyer are two independent ids, and nothing here stops both from holding the
        /// same value or from staying 0.
        /// </summary>
        [DataMember]
        public Int64 IDSTRONYSPRZEDAJACEJ { get { return _IDSTRONYSPRZEDAJACEJ; } set { _IDSTRONYSPRZEDAJACEJ = value; } }

        [DataMember]
        public Int64 IDSTRONYKUPUJACEJ { get { return _IDSTRONYKUPUJACEJ; } set { _IDSTRONYKUPUJACEJ = value; } }

        [DataMember]
        public Int64 IDCELUWYCENY { get { return _IDCELUWYCENY; } set { _IDCELUWYCENY = value; } }

        [DataMember]
        public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }

        [DataMember]
        public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }

        [DataMember]
        public Int32 STATUS { get { return _STATUS; } set { _STATUS = value; } }

        /// <summary>
        /// DATATRANSAKCJI, like DATAUTW and DATAWER, is a non-nullable DateTime and stays at
        /// DateTime.MinValue when never set.
        /// </summary>
        [DataMember]
        public DateTime DATATRANSAKCJI { get { return _DATATRANSAKCJI; } set { _DATATRANSAKCJI = value; } }

        [DataMember]
        public String UWAGA { get { return _UWAGA; } set { _UWAGA = value; } }

        [DataMember]
        public Int64 IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }

        [DataMember]
        public Int32 CZYSPMIESZK { get { return _CZYSPMIESZK; } set { _CZYSPMIESZK = value; } }

        /// <summary>
        /// POWEWID and WARTOSC are Int64, so they hold whole numbers only. A fractional value must
        /// be rounded or scaled before it is assigned.
        /// </summary>
        [DataMember]
        public Int64 POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }

        [DataMember]
        public Int64 WARTOSC { get { return _WARTOSC; } set { _WARTOSC = value; } }

        [DataMember]
        public Int32 RODZAJZAPISU { get { return _RODZAJZAPISU; } set { _RODZAJZAPISU = value; } }

        /// <summary>
        /// Both register numbers are free strings, so any format is accepted, and an empty string
        /// differs from null on the wire.
        /// </summary>
        [DataMember]
        public String NRYZMIANEGIB { get { return _NRYZMIANEGIB; } set { _NRYZMIANEGIB = value; } }

        [DataMember]
        public String NRDZIENNIKAZGLOSZENEGIB { get { return _NRDZIENNIKAZGLOSZENEGIB; } set { _NRDZIENNIKAZGLOSZENEGIB = value; } }

    }

}
