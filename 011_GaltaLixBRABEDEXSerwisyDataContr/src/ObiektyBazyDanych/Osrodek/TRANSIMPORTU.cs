/*
 * Holds one record of eight fields, three long, one DateTime and four string, each behind a plain
 * get/set property marked DataMember, so the data contract serializer sends all eight under their
 * property names in alphabetical order. Unset strings travel as null and the unset date as
 * DateTime.MinValue.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    using System;

    [System.Runtime.Serialization.DataContractAttribute]
    public partial class TRANSIMPORTU
    {
        private long _IDIMPORTU;
        private string _NAZWA;
        private long _IDPOWIATU;
        private long _IDUZYTKOWNIKA;
        /// <summary>
        /// DATA is non-nullable, so a record whose date was never set carries DateTime.MinValue.
        /// </summary>
        private System.DateTime _DATA;
        /// <summary>
        /// STATUS is a string here, unlike the numeric STATUS members of the other record classes,
        /// so its values are text and compare as text.
        /// </summary>
        private string _STATUS;
        /// <summary>
        /// DANE is held as one string of any length; this class neither parses nor limits it, so a
        /// large payload goes through serialization as is.
        /// </summary>
        private string _DANE;
        /// <summary>
        /// FOLDER is only text; nothing here checks that it names an existing location.
        /// </summary>
        private string _FOLDER;
                
        #region Właściwości (Properties)
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDIMPORTU
        {
            get
            {
                return this._IDIMPORTU;
            }
            set
            {
                this._IDIMPORTU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAZWA
        {
            get
            {
                return this._NAZWA;
            }
            set
            {
                this._NAZWA = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDUZYTKOWNIKA
        {
            get
            {
                return this._IDUZYTKOWNIKA;
            }
            set
            {
                this._IDUZYTKOWNIKA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATA
        {
            get
            {
                return this._DATA;
            }
            set
            {
                this._DATA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string STATUS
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
        public string DANE
        {
            get
            {
                return this._DANE;
            }
            set
            {
                this._DANE = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FOLDER
        {
            get
            {
                return this._FOLDER;
            }
            set
            {
                this._FOLDER = value;
            }
        }
        #endregion
    }
}
