/*
 * Describes one parameter kind as ID, NAME, DESCR and a numeric PARAM_CODE, carried as a data
 * contract filled through the setters. ID and PARAM_CODE are non-nullable and read as 0 when
 * omitted; the strings read as null.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    //wygenerowano automatycznie
    [DataContract]
    public class EVENT_PARAM_DEF
    {
        #region "private variables"

        private long _ID;
        private string _NAME;
        private string _DESCR;
        /// <summary>
        /// PARAM_CODE is a long, so a code is a number within the long range, never text.
        /// </summary>
        private long _PARAM_CODE;

        #endregion

        #region "public properties"

        /// <summary>
        /// Members are serialized alphabetically: DESCR, ID, NAME, PARAM_CODE.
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
        public long PARAM_CODE
        {
            get
            {
                return _PARAM_CODE;
            }
            set
            {
                _PARAM_CODE = value;
            }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// An empty constructor is kept so callers can use new with an object initializer.
        /// </summary>
        public EVENT_PARAM_DEF()
        {

        }

        #endregion
    } //end of class EVENT_PARAM_DEF
} //end of namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
