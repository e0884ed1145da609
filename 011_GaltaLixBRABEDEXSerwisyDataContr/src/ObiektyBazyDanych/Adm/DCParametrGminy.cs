/*
 * Holds one stored VALUE for one IDGMINY and one TYPE_ID, passed between layers or over the wire
 * as a data contract. Values come either from the four-argument constructor or, on
 * deserialization, through the property setters, because DataContractSerializer creates the object
 * without running any constructor. Every member is nullable, so a member missing from a payload
 * stays null.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// No Order is given, so the serializer writes members alphabetically: IDGMINY,
    /// PARAMETR_GMINY_ID, TYPE_ID, VALUE. Renaming a property changes both its element name and its
    /// position.
    /// </summary>
    [DataContract]
    public class DCParametrGminy
    {
        private Nullable<long> _PARAMETR_GMINY_ID;
        private Nullable<long> _TYPE_ID;
        private Nullable<long> _IDGMINY;
        private string _VALUE;

        [DataMember]
        public Nullable<long> PARAMETR_GMINY_ID
        {
            get
            { return _PARAMETR_GMINY_ID; }
            set
            { _PARAMETR_GMINY_ID = value; }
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
        public Nullable<long> IDGMINY
        {
            get
            { return _IDGMINY; }
            set
            { _IDGMINY = value; }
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
        /// <param name="p_PARAMETR_GMINY_ID"></param>
        /// <param name="p_TYPE_ID"></param>
        /// <param name="p_IDGMINY"></param>
        /// <param name="p_VALUE"></param>
        public DCParametrGminy(Nullable<long> p_PARAMETR_GMINY_ID, Nullable<long> p_TYPE_ID, Nullable<long> p_IDGMINY, string p_VALUE)
        {
            // Arguments are copied with no checks, so nulls pass through. With no parameterless
            // constructor, new DCParametrGminy() does not compile.
            _PARAMETR_GMINY_ID = p_PARAMETR_GMINY_ID;
            _TYPE_ID = p_TYPE_ID;
            _IDGMINY = p_IDGMINY;
            _VALUE = p_VALUE;
        }
    }
}
