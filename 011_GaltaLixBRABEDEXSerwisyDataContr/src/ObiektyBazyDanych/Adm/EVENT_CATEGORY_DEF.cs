/*
 * Describes one category as ID, NAME, DESCR, PARENT_CAT_ID and APP_ID, carried as a data contract
 * filled through the setters. The three long members are non-nullable, so "no value" can only be
 * sent as a number, which is 0 when never set. The two strings stay null when unset or omitted.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    //wygenerowano automatycznie
    [DataContract]
    public class EVENT_CATEGORY_DEF
    {
        #region "private variables"

        private long _ID;
        private string _NAME;
        private string _DESCR;
        /// <summary>
        /// As a plain long, PARENT_CAT_ID cannot carry null. A category created without setting it
        /// reports 0.
        /// </summary>
        private long _PARENT_CAT_ID;
        private long _APP_ID;

        #endregion

        #region "public properties"

        /// <summary>
        /// The members are written alphabetically: APP_ID, DESCR, ID, NAME, PARENT_CAT_ID. A rename
        /// changes both the element name and the position.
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
        public long PARENT_CAT_ID
        {
            get
            {
                return _PARENT_CAT_ID;
            }
            set
            {
                _PARENT_CAT_ID = value;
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
        #endregion

        #region "constructor"

        /// <summary>
        /// The constructor leaves every field at its default: 0 for the longs and null for NAME and
        /// DESCR.
        /// </summary>
        public EVENT_CATEGORY_DEF()
        {

        }

        #endregion
    } //end of class EVENT_CATEGORY_DEF
} //end of namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
