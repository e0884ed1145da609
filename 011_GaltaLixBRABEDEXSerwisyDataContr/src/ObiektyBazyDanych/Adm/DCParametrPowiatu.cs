/*
 * Holds one stored VALUE for one IDPOWIATU and one TYPE_ID as a data contract. It is built either
 * by the four-argument constructor or, on deserialization, by the property setters alone, since
 * the serializer skips constructors. Every member is nullable, so an omitted member reads back as
 * null rather than 0.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// With no Order, the serializer writes IDPOWIATU, PARAMETR_POWIATU_ID, TYPE_ID, VALUE in that
    /// alphabetical order. Renaming a property moves it as well as renaming its element.
    /// </summary>
    [DataContract]
    public class DCParametrPowiatu
    {
        private Nullable<long> _PARAMETR_POWIATU_ID;
        private Nullable<long> _TYPE_ID;
        private Nullable<long> _IDPOWIATU;
        private string _VALUE;

        [DataMember]
        public Nullable<long> PARAMETR_POWIATU_ID
        {
            get
            { return _PARAMETR_POWIATU_ID; }
            set
            { _PARAMETR_POWIATU_ID = value; }
        }
        [DataMember]
        public Nullable<long> TYPE_ID
        {
            get
            { return _TYPE_ID; }
            set
            { _TYPE_ID = value; }
        }
        [DataMember]
        public Nullable<long> IDPOWIATU
        {
            get
            { return _IDPOWIATU; }
            set
            { _IDPOWIATU = value; }
        }
        [DataMember]
        public string VALUE
        {
            get
            { return _VALUE; }
            set
            { _VALUE = value; }
        }

        /// <summary>
        /// do wykorzystania między warstwami np. service -> manager
        /// </summary>
        /// <param name="p_PARAMETR_POWIATU_ID"></param>
        /// <param name="p_TYPE_ID"></param>
        /// <param name="p_IDPOWIATU"></param>
        /// <param name="p_VALUE"></param>
        public DCParametrPowiatu(Nullable<long> p_PARAMETR_POWIATU_ID, Nullable<long> p_TYPE_ID, Nullable<long> p_IDPOWIATU, string p_VALUE)
        {
            // Arguments are stored as given, nulls included. There is no parameterless constructor
            // to call.
            _PARAMETR_POWIATU_ID = p_PARAMETR_POWIATU_ID;
            _TYPE_ID = p_TYPE_ID;
            _IDPOWIATU = p_IDPOWIATU;
            _VALUE = p_VALUE;
        }
    }
}
