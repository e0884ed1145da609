/*
 * Holds one DcObrebMiejscowosc record for a WCF data contract. It has four nullable long ids in
 * private fields, exposed as read-write [DataMember] properties. The constructor passes status and
 * three dates to DcStan and then stores the ids. Deserialization skips the constructor and sets
 * the ids through the property setters.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DcObrebMiejscowosc : DcStan
    {
        #region Pola prywatne implementujące właściwości
        /// <summary>
        /// All four fields start null, so null means an id was not supplied rather than an id of 0.
        /// </summary>
        private long? _IDOBREBYMSC = null;
        private long? _IDOBREBU = null;
        private long? _IDMIEJSC = null;
        private long? _IDPOWIATU = null;
        #endregion Pola prywatne implementujące właściwości

        #region Właściwości
        /// <summary>
        /// The accessors read and write the field directly, so a value set here replaces whatever
        /// the constructor stored.
        /// </summary>
        [DataMember]
        public long? IDOBREBYMSC
        {
            get
            {
                return _IDOBREBYMSC;
            }
            set
            {
                _IDOBREBYMSC = value;
            }
        }

        [DataMember]
        public long? IDOBREBU
        {
            get
            {
                return _IDOBREBU;
            }
            set
            {
                _IDOBREBU = value;
            }
        }

        [DataMember]
        public long? IDMIEJSC
        {
            get
            {
                return _IDMIEJSC;
            }
            set
            {
                _IDMIEJSC = value;
            }
        }

        [DataMember]
        public long? IDPOWIATU
        {
            get
            {
                return _IDPOWIATU;
            }
            set
            {
                _IDPOWIATU = value;
            }
        }

        #endregion Właściwości
        /// <summary>
        /// Four long? ids come first. Exchanging p_IDOBREBU and p_IDMIEJSC compiles and stores each
        /// in the other's property.
        /// </summary>
        public DcObrebMiejscowosc(long? p_IDOBREBYMSC, 
                            long? p_IDOBREBU, 
                            long? p_IDMIEJSC,
                            long? p_IDPOWIATU, 
                            EStatusObiektu? p_STATUS, 
                            DateTime? p_DTATAUTW, 
                            DateTime? p_DATAWER, 
                            DateTime? p_DATAARCH)
            : base(p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH) //from DcStan
        {
            _IDOBREBYMSC = p_IDOBREBYMSC;
            _IDOBREBU = p_IDOBREBU;
            _IDMIEJSC = p_IDMIEJSC;
            _IDPOWIATU = p_IDPOWIATU;
        }


    }
}
