/*
 * Serializable record of ids, a status and dates for a WCF data contract. It has the same shape as
 * OBIEKTYADR_RC, with a document id and category in place of the address members. Properties only
 * read and write their underscore-prefixed fields. DataContractSerializer exchanges them by name,
 * with defaults for anything unset.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class OBIEKTYDOK_RC
    {
        long _IDGMINY;
        [DataMember]
        public long IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }


        /// <summary>
        /// A long id held apart from IDOBIEKTU_RC and IDDOK_RC. The class does not relate the
        /// three.
        /// </summary>
        long _IDOBIEKTUDOK_RC;
        [DataMember]
        public long IDOBIEKTUDOK_RC
        {
            get { return _IDOBIEKTUDOK_RC; }
            set { _IDOBIEKTUDOK_RC = value; }
        }


        long _IDOBIEKTU_RC;
        [DataMember]
        public long IDOBIEKTU_RC
        {
            get { return _IDOBIEKTU_RC; }
            set { _IDOBIEKTU_RC = value; }
        }


        long _IDDOK_RC;
        [DataMember]
        public long IDDOK_RC
        {
            get { return _IDDOK_RC; }
            set { _IDDOK_RC = value; }
        }


        int _STATUS;
        [DataMember]
        public int STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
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
        /// Has the same name and long type as IDKATEGORIIDOK in S_KATEGORIADOK, so the value copies
        /// over without conversion.
        /// </summary>
        long _IDKATEGORIIDOK;
        [DataMember]
        public long IDKATEGORIIDOK
        {
            get { return _IDKATEGORIIDOK; }
            set { _IDKATEGORIIDOK = value; }
        }


        /// <summary>
        /// Is an int, as in OBIEKTYADR_RC, while S_KLASYOBIEKTOW declares TYPOBIEKTU as long.
        /// </summary>
        int _TYPOBIEKTU;
        [DataMember]
        public int TYPOBIEKTU
        {
            get { return _TYPOBIEKTU; }
            set { _TYPOBIEKTU = value; }
        }


        /// <summary>
        /// Is a long. It is set separately from IDGMINY, and nothing here checks that the two
        /// belong together.
        /// </summary>
        long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

    }
}
