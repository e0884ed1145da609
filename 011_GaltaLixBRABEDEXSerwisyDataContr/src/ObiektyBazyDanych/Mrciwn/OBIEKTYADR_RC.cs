/*
 * Serializable record made only of ids, flags and dates, exchanged as a WCF data contract. Each
 * [DataMember] property returns and stores a private field, with no check or derivation. The
 * serializer writes members alphabetically by name, and unset members go out as 0 or
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class OBIEKTYADR_RC
    {
        long _IDGMINY;
        [DataMember]
        public long IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }


        /// <summary>
        /// A long id of its own, separate from IDOBIEKTU_RC below. Both are set independently.
        /// </summary>
        long _IDOBIEKTUADR_RC;
        [DataMember]
        public long IDOBIEKTUADR_RC
        {
            get { return _IDOBIEKTUADR_RC; }
            set { _IDOBIEKTUADR_RC = value; }
        }


        long _IDOBIEKTU_RC;
        [DataMember]
        public long IDOBIEKTU_RC
        {
            get { return _IDOBIEKTU_RC; }
            set { _IDOBIEKTU_RC = value; }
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
        /// Is an int rather than a bool, so any int is accepted and stored, not just 0 and 1.
        /// </summary>
        int _ADRESGLOWNY;
        [DataMember]
        public int ADRESGLOWNY
        {
            get { return _ADRESGLOWNY; }
            set { _ADRESGLOWNY = value; }
        }


        /// <summary>
        /// Stays 0 until set. 0 is also what the serializer leaves when the element is absent from
        /// an incoming message.
        /// </summary>
        long _IDADRESU_RC;
        [DataMember]
        public long IDADRESU_RC
        {
            get { return _IDADRESU_RC; }
            set { _IDADRESU_RC = value; }
        }


        /// <summary>
        /// Is an int here but a long in S_KLASYOBIEKTOW. Copying the larger type in needs a cast.
        /// </summary>
        int _TYPOBIEKTU;
        [DataMember]
        public int TYPOBIEKTU
        {
            get { return _TYPOBIEKTU; }
            set { _TYPOBIEKTU = value; }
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
