/*
 * Serializable record of mixed ids, text and dates for a WCF data contract. Every property is a
 * pass-through to an underscore-prefixed field. The DataContractSerializer moves the [DataMember]
 * properties by name, and defaults (0, null, DateTime.MinValue) stand in for anything never set.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class OBCIAZENIANIERUCHOMOSCI
    {
        long _IDOBIEKTU_RC;
        [DataMember]
        public long IDOBIEKTU_RC
        {
            get { return _IDOBIEKTU_RC; }
            set { _IDOBIEKTU_RC = value; }
        }


        /// <summary>
        /// Has the same name and long type as IDNIERUCHOMOSCI in LOKALE_RC.
        /// </summary>
        long _IDNIERUCHOMOSCI;
        [DataMember]
        public long IDNIERUCHOMOSCI
        {
            get { return _IDNIERUCHOMOSCI; }
            set { _IDNIERUCHOMOSCI = value; }
        }


        long _IDRODZOBCIAZENIA;
        [DataMember]
        public long IDRODZOBCIAZENIA
        {
            get { return _IDRODZOBCIAZENIA; }
            set { _IDRODZOBCIAZENIA = value; }
        }


        string _OPIS;
        [DataMember]
        public string OPIS
        {
            get { return _OPIS; }
            set { _OPIS = value; }
        }


        /// <summary>
        /// Is a long here, while every other STATUS in these records is an int. Assigning it to one
        /// of those needs an explicit cast, and that cast overflows above int.MaxValue.
        /// </summary>
        long _STATUS;
        [DataMember]
        public long STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }


        /// <summary>
        /// Both dates default to DateTime.MinValue when unset, and neither setter orders or
        /// compares them.
        /// </summary>
        DateTime _DATAUTW;
        [DataMember]
        public DateTime DATAUTW
        {
            get { return _DATAUTW; }
            set { _DATAUTW = value; }
        }


        DateTime _DATAWER;
        [DataMember]
        public DateTime DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }


        long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

    }
}
