/*
 * Carries one record of three long identifiers, an existence marker, a status, two timestamps and
 * IDPOWIATU as eight fields, each behind a plain get/set property marked for the data contract
 * serializer. None of the members is a reference type, so no property can be null: unset members
 * read as 0 or DateTime.MinValue, both when the object is newly created and when an element is
 * missing from incoming data.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    using System;


    [System.Runtime.Serialization.DataContractAttribute]
    public partial class BUDYNKIUZBROJ
    {

        private long _IDBUDYNKUUZBROJ;

        private long _IDBUDYNKU;

        private long _IDUZBROJBUD;

        /// <summary>
        /// CZYISTNIEJE is a long, not a bool, so it accepts any 64-bit value; nothing in this class
        /// restricts it to two states.
        /// </summary>
        private long _CZYISTNIEJE;

        /// <summary>
        /// STATUS is long here but int in ADRESY_RC, so a value such as 3000000000 fits here but
        /// not there, and copying across needs a checked cast.
        /// </summary>
        private long _STATUS;

        private System.DateTime _DATAUTW;

        private System.DateTime _DATAWER;

        private long _IDPOWIATU;

        #region Właściwości (Properties)
        /// <summary>
        /// Members are serialized in alphabetical order of their names, so IDPOWIATU comes out
        /// after IDBUDYNKUUZBROJ and before IDUZBROJBUD whatever the declaration order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDBUDYNKUUZBROJ
        {
            get
            {
                return this._IDBUDYNKUUZBROJ;
            }
            set
            {
                this._IDBUDYNKUUZBROJ = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDBUDYNKU
        {
            get
            {
                return this._IDBUDYNKU;
            }
            set
            {
                this._IDBUDYNKU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDUZBROJBUD
        {
            get
            {
                return this._IDUZBROJBUD;
            }
            set
            {
                this._IDUZBROJBUD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CZYISTNIEJE
        {
            get
            {
                return this._CZYISTNIEJE;
            }
            set
            {
                this._CZYISTNIEJE = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long STATUS
        {
            get
            {
                return this._STATUS;
            }
            set
            {
                this._STATUS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAUTW
        {
            get
            {
                return this._DATAUTW;
            }
            set
            {
                this._DATAUTW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAWER
        {
            get
            {
                return this._DATAWER;
            }
            set
            {
                this._DATAWER = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDPOWIATU
        {
            get
            {
                return this._IDPOWIATU;
            }
            set
            {
                this._IDPOWIATU = value;
            }
        }
        #endregion
    }
}
