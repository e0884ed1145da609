/*
 * Extends DcObiektOpisowy with eleven members: three nullable identifiers and eight strings. There
 * is no geometry or label list. The constructor copies each of its eleven own values into the
 * matching private field and passes the seven identity, status and date arguments to the base. A
 * received copy skips the constructor and is populated through the [DataMember] setters, so
 * invariants placed only in the constructor would not hold for deserialized objects.
 */
using System;

using System.ServiceModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Members are written alphabetically after the base class's members unless Order is set.
    /// Adding a member therefore changes its position among the others rather than appending it.
    /// </summary>
    [DataContract]
    public class DCInstytucja : DcObiektOpisowy
    {
        private long? _IDSTATUSUOSOBY; 
        private string _SKROTNAZWY; 
        private string _NAZWA; 
        /// <summary>
        /// REGON and NIP are held as strings, so leading zeros and any separators survive. No
        /// length or checksum validation is done here.
        /// </summary>
        private string _REGON; 
        private string _NIP; 
        private string _REJESTRNAZWA; 
        private string _REJESTRNUMER; 
        private string _REJESTRSAD; 
        private long? _IDRODZINSTYTUCJI; 
        private long? _IDOPERATORAZMIANY; 
        private long? _IDOPERATORAARCHIWIZACJI; 
        [DataMember]
        public long? IDSTATUSUOSOBY { get { return _IDSTATUSUOSOBY; } set { _IDSTATUSUOSOBY = value; } }
        [DataMember]
        public string SKROTNAZWY { get { return _SKROTNAZWY; } set { _SKROTNAZWY = value; } }
        [DataMember]
        public string NAZWA { get { return _NAZWA; } set { _NAZWA = value; } }
        [DataMember]
        public string REGON { get { return _REGON; } set { _REGON = value; } }
        [DataMember]
        public string NIP { get { return _NIP; } set { _NIP = value; } }
        [DataMember]
        public string REJESTRNAZWA { get { return _REJESTRNAZWA; } set { _REJESTRNAZWA = value; } }
        [DataMember]
        public string REJESTRNUMER { get { return _REJESTRNUMER; } set { _REJESTRNUMER = value; } }
        [DataMember]
        public string REJESTRSAD { get { return _REJESTRSAD; } set { _REJESTRSAD = value; } }
        [DataMember]
        public long? IDRODZINSTYTUCJI { get { return _IDRODZINSTYTUCJI; } set { _IDRODZINSTYTUCJI = value; } }
        [DataMember]
        public long? IDOPERATORAZMIANY { get { return _IDOPERATORAZMIANY; } set { _IDOPERATORAZMIANY = value; } }
        [DataMember]
        public long? IDOPERATORAARCHIWIZACJI { get { return _IDOPERATORAARCHIWIZACJI; } set { _IDOPERATORAARCHIWIZACJI = value; } }

        /// <summary>
        /// Parameter order follows field order, with the seven base arguments appended after
        /// IDOPERATORAARCHIWIZACJI. Eighteen positional slots, mixing strings and long?, make it
        /// easy to swap two neighbours of the same type, so named arguments are advisable at call
        /// sites.
        /// </summary>
        public DCInstytucja(long? p_IDSTATUSUOSOBY, 
string p_SKROTNAZWY, 
string p_NAZWA, 
string p_REGON, 
string p_NIP, 
string p_REJESTRNAZWA, 
string p_REJESTRNUMER, 
string p_REJESTRSAD, 
long? p_IDRODZINSTYTUCJI, 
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
            _IDSTATUSUOSOBY = p_IDSTATUSUOSOBY; 
            _SKROTNAZWY = p_SKROTNAZWY; 
            _NAZWA = p_NAZWA; 
            _REGON = p_REGON; 
            _NIP = p_NIP; 
            _REJESTRNAZWA = p_REJESTRNAZWA; 
            _REJESTRNUMER = p_REJESTRNUMER; 
            _REJESTRSAD = p_REJESTRSAD; 
            _IDRODZINSTYTUCJI = p_IDRODZINSTYTUCJI; 
            _IDOPERATORAZMIANY = p_IDOPERATORAZMIANY; 
            _IDOPERATORAARCHIWIZACJI = p_IDOPERATORAARCHIWIZACJI; 

        }

    }

}
