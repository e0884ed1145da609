/*
 * Holds one row of ADM.KOLUMNY_ADRESOW for WCF transfer. The constructor stores each argument, the
 * [DataMember] properties pass the fields through unchanged, and Clone rebuilds an equal object
 * through the constructor. Street name and house number are text, linked to other records only by
 * the nullable ids, and nothing here resolves those ids.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// Tablica: <b>ADM.KOLUMNY_ADRESOW</b> - opis pozostałych danych
    /// </summary>
    [DataContract]
    public class KOLUMNY_ADRESOW : ICloneable
    {
        #region Obsluga 'pol prywatnych' dla Wlasciwosci Klasy
        /// <summary>
        /// NR is the only non-nullable number. If a message omits it, deserialization leaves the
        /// default 0, which cannot be told apart from a real 0.
        /// </summary>
        private long _NR;
        private Nullable<long> _IDSKOROWIDZA;
        private string _NAZWA_ULICY;
        private Nullable<long> _IDSKOROWIDZAULIC;
        /// <summary>
        /// NUMER is a string, so house numbers such as "12A" or "7/3" fit without conversion.
        /// </summary>
        private string _NUMER;
        private Nullable<long> _USERID;
        private string _USERNAME;
        private string _DATAWER;
        private string _DATAARCH;
        private Nullable<long> _IDOBIEKTU;
        #endregion


        /// <summary>
        /// Stores every parameter without checks. There is no parameterless constructor, and
        /// deserialization bypasses this one.
        /// </summary>
        public KOLUMNY_ADRESOW
        (
            long p_NR,
            Nullable<long> p_IDSKOROWIDZA,
            string p_NAZWA_ULICY,
            Nullable<long> p_IDSKOROWIDZAULIC,
            string p_NUMER,
            Nullable<long> p_USERID,
            string p_USERNAME,
            string p_DATAWER,
            string p_DATAARCH,
            Nullable<long> p_IDOBIEKTU
  
        )
        {
            _NR = p_NR;
            _IDSKOROWIDZA = p_IDSKOROWIDZA;
            _NAZWA_ULICY = p_NAZWA_ULICY;
            _IDSKOROWIDZAULIC = p_IDSKOROWIDZAULIC;
            _NUMER = p_NUMER;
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
            // The getter returns the stored long directly, so NR is never null even on an
            // otherwise empty record.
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
        /// NAZWAULICY
        /// </summary>
        [DataMember]
        public string NAZWA_ULICY
        {
            get { return _NAZWA_ULICY; }
            set { _NAZWA_ULICY = value; }
        }

        /// <summary>
        /// IDSKOROWIDZAULIC
        /// </summary>
        [DataMember]
        public Nullable<long> IDSKOROWIDZAULIC
        {
            get { return _IDSKOROWIDZAULIC; }
            set { _IDSKOROWIDZAULIC = value; }
        }

        /// <summary>
        /// NUMER
        /// </summary>
        [DataMember]
        public string NUMER
        {
            get { return _NUMER; }
            set { _NUMER = value; }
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
            // Copies by calling the constructor in parameter order. All fields are value types or
            // immutable strings, so the clone and the original can change independently.
            return new KOLUMNY_ADRESOW
            (
                this._NR,
                this._IDSKOROWIDZA,
                this._NAZWA_ULICY,
                this._IDSKOROWIDZAULIC,
                this._NUMER,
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
