/*
 * Flat serializable record exchanged through a WCF data contract. Each [DataMember] property only
 * stores and returns its private backing field, and nothing is checked or computed. Unset members
 * arrive as 0, null or DateTime.MinValue. Several members share a name and type with members of
 * LOKALE_RC and the other record classes, so values copy across directly.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// Members without an Order are serialized alphabetically by name, not in the order declared
    /// here.
    /// </summary>
    [DataContract]
    public class NIERUCHOMOSCI
    {
        long _IDOBIEKTU_RC;
        [DataMember]
        public long IDOBIEKTU_RC
        {
            get { return _IDOBIEKTU_RC; }
            set { _IDOBIEKTU_RC = value; }
        }


        /// <summary>
        /// Has the same name and string type as KW in LOKALE_RC. Null is kept and serialized as
        /// nil.
        /// </summary>
        string _KW;
        [DataMember]
        public string KW
        {
            get { return _KW; }
            set { _KW = value; }
        }


        /// <summary>
        /// Both kind ids are plain longs. No member here checks them against any list, so any
        /// value, including 0, is accepted.
        /// </summary>
        long _IDRODZAJUNIERUCHOMOSCI;
        [DataMember]
        public long IDRODZAJUNIERUCHOMOSCI
        {
            get { return _IDRODZAJUNIERUCHOMOSCI; }
            set { _IDRODZAJUNIERUCHOMOSCI = value; }
        }


        long _IDRODZAJUUZYTKUGRUNTOWEGO;
        [DataMember]
        public long IDRODZAJUUZYTKUGRUNTOWEGO
        {
            get { return _IDRODZAJUUZYTKUGRUNTOWEGO; }
            set { _IDRODZAJUUZYTKUGRUNTOWEGO = value; }
        }


        /// <summary>
        /// Free text with no length limit in this class. Any limit comes from wherever the record
        /// is stored.
        /// </summary>
        string _OPIS;
        [DataMember]
        public string OPIS
        {
            get { return _OPIS; }
            set { _OPIS = value; }
        }


        /// <summary>
        /// Is a long, so fractional amounts cannot be held. A cast from a decimal truncates toward
        /// zero.
        /// </summary>
        long _WARTOSC;
        [DataMember]
        public long WARTOSC
        {
            get { return _WARTOSC; }
            set { _WARTOSC = value; }
        }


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


        /// <summary>
        /// Is an int here, while OBCIAZENIANIERUCHOMOSCI uses long for STATUS. Conversions between
        /// them need a cast.
        /// </summary>
        int _STATUS;
        [DataMember]
        public int STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }


        /// <summary>
        /// A 0 here is the default for a never-set long, so it cannot mark "no transaction" apart
        /// from a real id of 0.
        /// </summary>
        long _IDTRANSAKCJIWYCENY;
        [DataMember]
        public long IDTRANSAKCJIWYCENY
        {
            get { return _IDTRANSAKCJIWYCENY; }
            set { _IDTRANSAKCJIWYCENY = value; }
        }


        long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }


        long _IDGMINY;
        [DataMember]
        public long IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }


        long _IDOBREBU;
        [DataMember]
        public long IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }

    }
}
