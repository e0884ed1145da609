/*
 * Carries seven values as a data contract, with each private field serialized through its
 * DataMember property. The class holds no logic beyond plain get and set.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_FUN1LOK
    {
        private long _IDFUN1LOK;
        /// <summary>
        /// DataMember sets no Name, so the property name is the element name on the wire. Renaming
        /// IDFUN1LOK breaks any peer still using the old name.
        /// </summary>
        [DataMember]
        public long IDFUN1LOK
        {
        get { return _IDFUN1LOK; }
        set { _IDFUN1LOK = value; }
        }

        private string _KODFUN1LOK;
        [DataMember]
        public string KODFUN1LOK
        {
        get { return _KODFUN1LOK; }
        set { _KODFUN1LOK = value; }
        }

        private string _NAZWAFUN1LOK;
        [DataMember]
        public string NAZWAFUN1LOK
        {
        get { return _NAZWAFUN1LOK; }
        set { _NAZWAFUN1LOK = value; }
        }

        private string _OPISFUN1LOK;
        [DataMember]
        public string OPISFUN1LOK
        {
        get { return _OPISFUN1LOK; }
        set { _OPISFUN1LOK = value; }
        }

        private string _KODDORAPORTU;
        [DataMember]
        public string KODDORAPORTU
        {
        get { return _KODDORAPORTU; }
        set { _KODDORAPORTU = value; }
        }

        private long _PRIORYTET;
        [DataMember]
        public long PRIORYTET
        {
        get { return _PRIORYTET; }
        set { _PRIORYTET = value; }
        }

        private long _CZYAKTYWNY;
        /// <summary>
        /// IsRequired is left false, so input lacking CZYAKTYWNY is accepted and the value stays 0.
        /// </summary>
        [DataMember]
        public long CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

    }
}
