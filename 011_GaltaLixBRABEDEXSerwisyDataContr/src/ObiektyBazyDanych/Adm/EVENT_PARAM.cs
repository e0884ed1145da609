/*
 * Carries one parameter of one event as ID, EVENT_ID, PARAM_DEF_ID and a text PARAM_VALUE, as a
 * data contract filled through the setters. The three ids are non-nullable longs that default to
 * 0, while PARAM_VALUE may be null.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    //wygenerowano automatycznie
    [DataContract]
    public class EVENT_PARAM
    {
        #region "private variables"

        private long _ID;
        private long _EVENT_ID;
        private long _PARAM_DEF_ID;
        /// <summary>
        /// The value is held as text only, so a number or date must be turned into a string by the
        /// caller and parsed back by the reader.
        /// </summary>
        private string _PARAM_VALUE;

        #endregion

        #region "public properties"

        /// <summary>
        /// The alphabetical order on the wire is EVENT_ID, ID, PARAM_DEF_ID, PARAM_VALUE.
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
        public long EVENT_ID
        {
            get
            {
                return _EVENT_ID;
            }
            set
            {
                _EVENT_ID = value;
            }
        }

        [DataMember]
        public long PARAM_DEF_ID
        {
            get
            {
                return _PARAM_DEF_ID;
            }
            set
            {
                _PARAM_DEF_ID = value;
            }
        }

        [DataMember]
        public string PARAM_VALUE
        {
            get
            {
                return _PARAM_VALUE;
            }
            set
            {
                _PARAM_VALUE = value;
            }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// Nothing is initialized here, so the fields keep their defaults until set.
        /// </summary>
        public EVENT_PARAM()
        {

        }

        #endregion
    } //end of class EVENT_PARAM
} //end of namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
