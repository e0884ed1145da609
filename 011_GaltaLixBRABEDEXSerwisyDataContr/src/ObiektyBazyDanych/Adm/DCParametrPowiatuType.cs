/*
 * Describes one parameter type as TYPE_ID, NAME and DEFAULT_VALUE, carried as a data contract and
 * filled through the setters when deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// The alphabetical member order on the wire is DEFAULT_VALUE, NAME, TYPE_ID.
    /// </summary>
    [DataContract]
    public class DCParametrPowiatuType
    {
        private Nullable<long> _TYPE_ID;
        private string _NAME;
        private string _DEFAULT_VALUE;

        [DataMember]
        public Nullable<long> TYPE_ID
        {
            get
            { return _TYPE_ID; }
            set
            { _TYPE_ID = value; }
        }
        [DataMember]
        public string NAME
        {
            get
            { return _NAME; }
            set
            { _NAME = value; }
        }
        [DataMember]
        public string DEFAULT_VALUE
        {
            get
            { return _DEFAULT_VALUE; }
            set
            { _DEFAULT_VALUE = value; }
        }
        /// <summary>
        /// do wykorzystania między warstwami np. service -> manager
        /// </summary>
        /// <param name="p_TYPE_ID"></param>
        /// <param name="p_NAME"></param>
        /// <param name="p_DEFAULT_VALUE"></param>
        public DCParametrPowiatuType(long p_TYPE_ID, string p_NAME, string p_DEFAULT_VALUE)
        {
            // The long argument converts implicitly into the nullable field, so a constructed
            // object always has TYPE_ID. Null arrives only via the setter or a payload missing the
            // member.
            _TYPE_ID = p_TYPE_ID;
            _NAME = p_NAME;
            _DEFAULT_VALUE = p_DEFAULT_VALUE;
        }
    }
}
