/*
 * Defines three data contracts. KOLUMNY_NOMENKLATUR holds one row of eight members and copies
 * itself through ICloneable. DDGNomenklatury wraps a list of such rows with a total, and
 * WartosciKolumnDictionary pairs a long-keyed dictionary of strings with its own total. In both
 * wrappers TotalCount is stored apart from the collection and never computed from it, so the two
 * may differ.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// There is no parameterless constructor. DataContractSerializer can still deserialize the
    /// type, because it creates the object without running a constructor and then sets each
    /// DataMember.
    /// </summary>
    [DataContract]
    public class KOLUMNY_NOMENKLATUR : System.ICloneable
    {
        #region// ------------------ Fileds --------------------

        /// <summary>
        /// NR is the only non-nullable member, so it is always sent and reads 0 when never set.
        /// DATAWER and DATAARCH are strings, carried without any date parsing.
        /// </summary>
        private long _NR;
        private long? _IDSKOROWIDZA;
        private string _OZNNIERUCH;
        private long? _USERID;
        private string _USERNAME;
        private string _DATAWER;
        private string _DATAARCH;
        private long? _IDOBIEKTU;
        #endregion

        #region // ---------------- Constructors ------------

        /// <summary>
        /// Assigns each argument to its field in order, with no checks, so null strings and null
        /// ids are stored as given.
        /// </summary>
        public KOLUMNY_NOMENKLATUR(long p_NR, long? p_IDSKOROWIDZA, string p_OZNNIERUCH, long? p_USERID, string p_USERNAME, string p_DATAWER, string p_DATAARCH, long? p_IDOBIEKTU)
        {
            _NR = p_NR;
            _IDSKOROWIDZA = p_IDSKOROWIDZA;
            _OZNNIERUCH = p_OZNNIERUCH;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _DATAWER = p_DATAWER;
            _DATAARCH = p_DATAARCH;
            _IDOBIEKTU = p_IDOBIEKTU;
        }

        #endregion

        #region // -------------- Properties -------------------

        [DataMember]
        public long NR
        {
            get { return _NR; }
            set { _NR = value; }
        }

        [DataMember]
        public long? IDSKOROWIDZA
        {
            get { return _IDSKOROWIDZA; }
            set { _IDSKOROWIDZA = value; }
        }

        [DataMember]
        public string OZNNIERUCH
        {
            get { return _OZNNIERUCH; }
            set { _OZNNIERUCH = value; }
        }

        [DataMember]
        public long? USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }

        [DataMember]
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        [DataMember]
        public string DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }

        [DataMember]
        public string DATAARCH
        {
            get { return _DATAARCH; }
            set { _DATAARCH = value; }
        }

        [DataMember]
        public long? IDOBIEKTU
        {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }

        #endregion

        #region // ---------------- Methods -----------------

        /// <summary>
        /// Builds a new instance from the current field values. The members are immutable strings
        /// and nullable longs, which are copied by value, so changing a property on the copy leaves
        /// the source as it was. The method returns object, so callers cast back to
        /// KOLUMNY_NOMENKLATUR.
        /// </summary>
        public object Clone()
        {
            return new KOLUMNY_NOMENKLATUR(_NR, _IDSKOROWIDZA, _OZNNIERUCH, _USERID, _USERNAME, _DATAWER, _DATAARCH, _IDOBIEKTU);
        }

        #endregion
    }

    #region // ---------------------------------------------

    [DataContract]
    public class DDGNomenklatury
    {
        #region // ------------------ Fields --------------------

        /// <summary>
        /// The list starts as null, not empty, until assigned.
        /// </summary>
        private System.Collections.Generic.List<KOLUMNY_NOMENKLATUR> _Nomenklatury;
        private long _Total;

        #endregion

        #region // ---------------- Properties --------------

        [DataMember]
        public System.Collections.Generic.List<KOLUMNY_NOMENKLATUR> Nomenklatury
        {
            get { return _Nomenklatury; }
            set { _Nomenklatury = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }

        #endregion
    }

    #region // ---------------------------------------------

    [DataContract]
    public class WartosciKolumnDictionary
    {
        #region // -------------- Fields ----------------

        /// <summary>
        /// Being a Dictionary keyed by long, it holds each key at most once. On the wire it is
        /// written as a sequence of key and value entries.
        /// </summary>
        System.Collections.Generic.Dictionary<long, string> _Wartosci;
        long _Total;

        #endregion

        #region // ------------ Properties --------------

        [DataMember]
        public System.Collections.Generic.Dictionary<long, string> Wartosci
        {
            get { return _Wartosci; }
            set { _Wartosci = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }

        #endregion
    }

    #endregion

    #endregion
}
