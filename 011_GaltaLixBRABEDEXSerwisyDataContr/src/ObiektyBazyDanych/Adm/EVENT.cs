/*
 * Records one occurrence as five value-typed members: ID, EVENT_DEF_ID, USER_ID, EVENT_DATE and
 * APP_FILTER_ID. None of them can be null, so an unset or omitted member reads as 0, or as
 * DateTime.MinValue for the date. The parameterless constructor does nothing, and the serializer
 * fills the members through the setters.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    //wygenerowano automatycznie
    [DataContract]
    public class EVENT
    {
        #region "private variables"

        private long _ID;
        private long _EVENT_DEF_ID;
        private long _USER_ID;
        /// <summary>
        /// DataContractSerializer writes the DateTime with its Kind: a Utc value gets a trailing Z,
        /// a Local one an offset and an Unspecified one neither. The Kind therefore decides how a
        /// reader in another zone sees it.
        /// </summary>
        private DateTime _EVENT_DATE;
        private long _APP_FILTER_ID;

        #endregion

        #region "public properties"

        /// <summary>
        /// With no Order, members are written alphabetically: APP_FILTER_ID, EVENT_DATE,
        /// EVENT_DEF_ID, ID, USER_ID. EVENT_DATE precedes EVENT_DEF_ID because A sorts before E.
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
        public long EVENT_DEF_ID
        {
            get
            {
                return _EVENT_DEF_ID;
            }
            set
            {
                _EVENT_DEF_ID = value;
            }
        }

        [DataMember]
        public long USER_ID
        {
            get
            {
                return _USER_ID;
            }
            set
            {
                _USER_ID = value;
            }
        }

        [DataMember]
        public DateTime EVENT_DATE
        {
            get
            {
                return _EVENT_DATE;
            }
            set
            {
                _EVENT_DATE = value;
            }
        }

        [DataMember]
        public long APP_FILTER_ID
        {
            get
            {
                return _APP_FILTER_ID;
            }
            set
            {
                _APP_FILTER_ID = value;
            }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// An empty constructor lets callers use object initializers. Deserialization does not call
        /// it.
        /// </summary>
        public EVENT()
        {

        }

        #endregion
    } //end of class EVENT
} //end of namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
