/*
 * Describes one kind of event as ID, CAT_DEF_ID, NAME, DESCR, APP_ID and a numeric EVENT_CODE,
 * carried as a data contract. The setters fill it on deserialization without the constructor
 * running. Every long member is non-nullable, so any of them left unset or missing from a payload
 * reads back as 0, and the strings as null.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    //wygenerowano automatycznie
    [DataContract]
    public class EVENT_DEF
    {
        #region "private variables"

        private long _ID;
        private long _CAT_DEF_ID;
        private string _NAME;
        private string _DESCR;
        private long _APP_ID;
        /// <summary>
        /// EVENT_CODE is a long, not a string, so a code must fit the long range. A payload value
        /// outside it fails to read.
        /// </summary>
        private long _EVENT_CODE;

        #endregion

        #region "public properties"

        /// <summary>
        /// Members go on the wire alphabetically: APP_ID, CAT_DEF_ID, DESCR, EVENT_CODE, ID, NAME.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        [DataMember]
        public long CAT_DEF_ID
        {
            get
            {
                return _CAT_DEF_ID;
            }
            set
            {
                _CAT_DEF_ID = value;
            }
        }

        [DataMember]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                _NAME = value;
            }
        }

        [DataMember]
        public string DESCR
        {
            get
            {
                return _DESCR;
            }
            set
            {
                _DESCR = value;
            }
        }

        [DataMember]
        public long APP_ID
        {
            get
            {
                return _APP_ID;
            }
            set
            {
                _APP_ID = value;
            }
        }

        [DataMember]
        public long EVENT_CODE
        {
            get
            {
                return _EVENT_CODE;
            }
            set
            {
                _EVENT_CODE = value;
            }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// The empty constructor leaves ID, CAT_DEF_ID, APP_ID and EVENT_CODE at 0.
        /// </summary>
        public EVENT_DEF()
        {

        }

        #endregion
    } //end of class EVENT_DEF
} //end of namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
