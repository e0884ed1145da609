/*
 * Holds four non-nullable 64-bit identifiers in a serializable record that has no constructor,
 * validation or Clone. Any member that is never set, or is missing from an incoming message, stays
 * at 0, so it cannot be told apart from a real value of 0.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class UR_USERS_ROLES
    {
        private Int64 _URUSERSROLESID;
        [DataMember]
        public Int64 URUSERSROLESID
        {
            get { return _URUSERSROLESID; }
            set { _URUSERSROLESID = value; }
        }
        private Int64 _USERID;
        [DataMember]
        public Int64 USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }
        private Int64 _ROLEID;
        [DataMember]
        public Int64 ROLEID
        {
            get { return _ROLEID; }
            set { _ROLEID = value; }
        }
        private Int64 _IDGMINY;
        [DataMember]
        public Int64 IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }
    }
}
