/*
 * Holds one connection record as a serializable data contract. Ten private fields each sit behind
 * a [DataMember] property with a plain get and set, so the object only carries values between
 * service and client. No member checks or converts anything. The strings may be null, and the long
 * members start at 0 until assigned.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// Neither [DataContract] nor any [DataMember] sets a Name, so the wire names are the class and
    /// property names. Renaming CONNECTION or any of its properties therefore changes the
    /// serialized contract that the other side must match.
    /// </summary>
    [DataContract]
    public class CONNECTION
    {
        /// <summary>
        /// This empty constructor is the only one, so every value is assigned afterwards through
        /// the properties.
        /// </summary>
        public CONNECTION() { }
        private long _GDO_GID;
        private string _CONNECTINFO;
        private string _CONNECTIONNAME;
        private string _DESCRIPTION;
        private string _LOCATION;
        private string _TYPE;
        private long _GDO_GID_DS;
        private long _CONNECTIONMODE;
        private long _SECURED;
        private string _OLEDBCONNSTRING;

        [DataMember]
        public long GDO_GID
        {
            get { return this._GDO_GID; }
            set { this._GDO_GID = value; }
        }

        [DataMember] 
        public string CONNECTINFO
        {
            get { return this._CONNECTINFO; }
            set { this._CONNECTINFO = value; }
        }


        [DataMember]
        public string CONNECTIONNAME
        {
            get { return this._CONNECTIONNAME; }
            set { this._CONNECTIONNAME = value; }
        }


        [DataMember]
        public string DESCRIPTION
        {
            get { return this._DESCRIPTION; }
            set { this._DESCRIPTION = value; }
        }


        [DataMember]
        public string LOCATION
        {
            get { return this._LOCATION; }
            set { this._LOCATION = value; }
        }


        [DataMember]
        public string TYPE
        {
            get { return this._TYPE; }
            set { this._TYPE = value; }
        }

        [DataMember]
        public long GDO_GID_DS
        {
            get { return this._GDO_GID_DS; }
            set { this._GDO_GID_DS = value; }
        }
        [DataMember]
        public long CONNECTIONMODE
        {
            get { return this._CONNECTIONMODE; }
            set { this._CONNECTIONMODE = value; }
        }

        [DataMember]
        public long SECURED
        {
            get { return this._SECURED; }
            set { this._SECURED = value; }
        }
        [DataMember]
        public string OLEDBCONNSTRING
        {
            get { return this._OLEDBCONNSTRING; }
            set { this._OLEDBCONNSTRING = value; }
        }
    }
}
