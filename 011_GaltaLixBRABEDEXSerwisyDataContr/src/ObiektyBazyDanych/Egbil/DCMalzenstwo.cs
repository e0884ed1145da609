/*
 * Holds one DCMalzenstwo record as a WCF data contract derived from DcObiektOpisowy. On top of the
 * shared identity, status and dates, it adds two long? operator ids.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca dane o maziestwie
    /// 
    /// </summary>
    [DataContract]
    public class DCMalzenstwo : DcObiektOpisowy
    {
        private long? _IDOPERATORAZMIANY;

        [DataMember]
        public long? IDOPERATORAZMIANY
        {
            get { return _IDOPERATORAZMIANY; }
            set { _IDOPERATORAZMIANY = value; }
        }

        private long? _IDOPERATORAARCHIWIZACJI;

        [DataMember]
        public long? IDOPERATORAARCHIWIZACJI
        {
            get { return _IDOPERATORAARCHIWIZACJI; }
            set { _IDOPERATORAARCHIWIZACJI = value; }
        }

        /// <summary>
        /// The two own ids come first, then the seven base values are forwarded in the order
        /// DCLokal uses. The first five arguments are all long?, so swapping any two compiles
        /// without error.
        /// </summary>
        public DCMalzenstwo(
                    long? p_IDOPERATORAZMIANY,
                    long? p_IDOPERATORAARCHIWIZACJI,
                    long? p_IDPOWIATU,
                    long? p_IDOBIEKTU,
                    long? p_IDINSTANCJI,
                    EStatusObiektu? p_STATUS,
                    DateTime? p_DTATAUTW,
                    DateTime? p_DATAWER,
                    DateTime? p_DATAARCH)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH)
        {
            _IDOPERATORAZMIANY = p_IDOPERATORAZMIANY;
            _IDOPERATORAARCHIWIZACJI = p_IDOPERATORAARCHIWIZACJI;
        }


    }
}
