/*
 * Holds one row of ADM.KOLUMNY_ULIC for WCF transfer, with a street name, its kind, user data and
 * version dates. The constructor stores each argument, the [DataMember] properties expose the
 * fields unchanged, and Clone makes an equal, independent copy through the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// Tablica: <b>ADM.KOLUMNY_ULIC</b> - opis pozostałych danych
    /// </summary>
    [DataContract]
    public class KOLUMNY_ULIC : ICloneable
    {
        #region Obsluga 'pol prywatnych' dla Wlasciwosci Klasy
        /// <summary>
        /// NR is a plain long, so a deserialized message that leaves it out gives 0.
        /// </summary>
        private long _NR;
        private Nullable<long> _IDSKOROWIDZA;
        private string _NAZWA;
        /// <summary>
        /// RODZAJ is free text with no check against a fixed list, so any string, including null,
        /// is stored.
        /// </summary>
        private string _RODZAJ;
        private Nullable<long> _USERID;
        private string _USERNAME;
        private string _DATAWER;
        private string _DATAARCH;
        private Nullable<long> _IDOBIEKTU;
        #endregion


        /// <summary>
        /// Stores every parameter without validation. Deserialization creates objects without
        /// calling it.
        /// </summary>
        public KOLUMNY_ULIC
        (
            long p_NR,
            Nullable<long> p_IDSKOROWIDZA,
            string p_NAZWA,
            string p_RODZAJ,
            Nullable<long> p_USERID,
            string p_USERNAME,
            string p_DATAWER,
            string p_DATAARCH,
            Nullable<long> p_IDOBIEKTU
  
        )
        {
            _NR = p_NR;
            _IDSKOROWIDZA = p_IDSKOROWIDZA;
            _NAZWA = p_NAZWA;
            _RODZAJ = p_RODZAJ;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _DATAWER = p_DATAWER;
            _DATAARCH = p_DATAARCH;
            _IDOBIEKTU = p_IDOBIEKTU;
        }


        #region Obsluga 'pol prywatnych' dla DataContract
        /// <summary>
        /// NR
        /// </summary>
        [DataMember]
        public long NR
        {
            // Serialized under the name NR; with no Order set, it sits in alphabetical position
            // among the members.
            get { return _NR; }
            set { _NR = value; }
        }

        /// <summary>
        /// IDSKOROWIDZA
        /// </summary>
        [DataMember]
        public Nullable<long> IDSKOROWIDZA
        {
            get { return _IDSKOROWIDZA; }
            set { _IDSKOROWIDZA = value; }
        }

        /// <summary>
        /// NAZWA
        /// </summary>
        [DataMember]
        public string NAZWA
        {
            get { return _NAZWA; }
            set { _NAZWA = value; }
        }

        /// <summary>
        /// RODZAJ
        /// </summary>
        [DataMember]
        public string RODZAJ
        {
            get { return _RODZAJ; }
            set { _RODZAJ = value; }
        }

        /// <summary>
        /// USERID
        /// </summary>
        [DataMember]
        public Nullable<long> USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }

        /// <summary>
        /// USERNAME
        /// </summary>
        [DataMember]
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        /// <summary>
        /// DATAWER
        /// </summary>
        [DataMember]
        public string DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }

        /// <summary>
        /// DATAARCH
        /// </summary>
        [DataMember]
        public string DATAARCH
        {
            get { return _DATAARCH; }
            set { _DATAARCH = value; }
        }

        /// <summary>
        /// IDOBIEKTU
        /// </summary>
        [DataMember]
        public Nullable<long> IDOBIEKTU
        {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }


        #region ICloneable Members

        /// <summary>
        /// Metoda zwraca <b>Clone</b> danego obiektu.
        /// </summary>
        public object Clone()
        {
            // Calls the constructor with the fields in parameter order. Strings are immutable and
            // the nullable longs are copied by value, so changing the clone leaves this object
            // unchanged.
            return new KOLUMNY_ULIC
            (
                this._NR,
                this._IDSKOROWIDZA,
                this._NAZWA,
                this._RODZAJ,
                this._USERID,
                this._USERNAME,
                this._DATAWER,
                this._DATAARCH,
                this._IDOBIEKTU

            );
        }
        #endregion
        #endregion

    }
}
