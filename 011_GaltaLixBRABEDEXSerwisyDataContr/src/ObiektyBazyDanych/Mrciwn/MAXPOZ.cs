/*
 * Serializable record of four long members. Each property wraps an underscore-prefixed field and
 * is exchanged by DataContractSerializer under its own name, with 0 for any member never set.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class MAXPOZ
    {
        long _IDMAXPOZ;
        [DataMember]
        public long IDMAXPOZ
        {
            get { return _IDMAXPOZ; }
            set { _IDMAXPOZ = value; }
        }


        long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }


        /// <summary>
        /// The lower-case f is part of the wire name. Serialized names are case-sensitive, so a
        /// client must send fMAXPOZ exactly or the value stays 0.
        /// </summary>
        long _fMAXPOZ;
        [DataMember]
        public long fMAXPOZ
        {
            get { return _fMAXPOZ; }
            set { _fMAXPOZ = value; }
        }


        long _ROKPOZ;
        [DataMember]
        public long ROKPOZ
        {
            get { return _ROKPOZ; }
            set { _ROKPOZ = value; }
        }

    }
}
