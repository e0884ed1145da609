/*
 * Holds one stored VALUE for one IDOBREBU and one TYPE_ID, passed as a data contract. It is filled
 * either by the four-argument constructor or, on deserialization, through the property setters,
 * with no constructor run. Because all members are nullable, any member absent from a payload
 * stays null instead of failing the read.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// Without an Order, members are written alphabetically: IDOBREBU, PARAMETR_OBREBU_ID, TYPE_ID,
    /// VALUE. A property rename changes both the element name and its place.
    /// </summary>
    [DataContract]
    public class DCParametrObrebu
    {
        private Nullable<long> _PARAMETR_OBREBU_ID;
        private Nullable<long> _TYPE_ID;
        private Nullable<long> _IDOBREBU;
        private string _VALUE;

        [DataMember]
        public Nullable<long> PARAMETR_OBREBU_ID
        {
            get
            { return _PARAMETR_OBREBU_ID; }
            set
            { _PARAMETR_OBREBU_ID = value; }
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
        public Nullable<long> IDOBREBU
        {
            get
            { return _IDOBREBU; }
            set
            { _IDOBREBU = value; }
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
        /// <param name="p_PARAMETR_OBREBU_ID"></param>
        /// <param name="p_TYPE_ID"></param>
        /// <param name="p_IDOBREBU"></param>
        /// <param name="p_VALUE"></param>
        public DCParametrObrebu(Nullable<long> p_PARAMETR_OBREBU_ID, Nullable<long> p_TYPE_ID, Nullable<long> p_IDOBREBU, string p_VALUE)
        {
            // Copies each argument unchecked, so null is kept. The class has no parameterless
            // constructor for callers to use.
            _PARAMETR_OBREBU_ID = p_PARAMETR_OBREBU_ID;
            _TYPE_ID = p_TYPE_ID;
            _IDOBREBU = p_IDOBREBU;
            _VALUE = p_VALUE;
        }
    }
}
