/*
 * Holds one stored VALUE for one TYPE_ID with no owning-record id, unlike the other parameter
 * classes here. It is set by the three-argument constructor or, on deserialization, through the
 * setters without any constructor running.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// The members are written alphabetically: PARAMETR_SYSTEMU_ID, TYPE_ID, VALUE. An absent
    /// member stays null, since all three are reference or nullable types.
    /// </summary>
    [DataContract]
    public class DCParametrSystemu
    {
        private Nullable<long> _PARAMETR_SYSTEMU_ID;
        private Nullable<long> _TYPE_ID;
        private string _VALUE;

        [DataMember]
        public Nullable<long> PARAMETR_SYSTEMU_ID
        {
            get
            { return _PARAMETR_SYSTEMU_ID; }
            set
            { _PARAMETR_SYSTEMU_ID = value; }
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
        /// <param name="p_PARAMETR_SYSTEMU_ID"></param>
        /// <param name="p_TYPE_ID"></param>
        /// <param name="p_VALUE"></param>
        public DCParametrSystemu(Nullable<long> p_PARAMETR_SYSTEMU_ID, Nullable<long> p_TYPE_ID, string p_VALUE)
        {
            // Values are copied unchecked, and the class offers no parameterless constructor.
            _PARAMETR_SYSTEMU_ID = p_PARAMETR_SYSTEMU_ID;
            _TYPE_ID = p_TYPE_ID;
            _VALUE = p_VALUE;
        }
    }
}
