/*
 * Carries seven values as a data contract, each stored in a private field and read or written by
 * DataContractSerializer through its DataMember property.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// Member order on the wire is ordinal by name: CZYAKTYWNY, IDFUN2LOK, KODDORAPORTU,
    /// KODFUN2LOK, NAZWAFUN2LOK, OPISFUN2LOK, PRIORYTET. A newly added member slots in by name, not
    /// at the end.
    /// </summary>
    [DataContract]
    public class S_RC_FUN2LOK
    {
        private long _IDFUN2LOK;
        [DataMember]
        public long IDFUN2LOK
        {
        get { return _IDFUN2LOK; }
        set { _IDFUN2LOK = value; }
        }

        private string _KODFUN2LOK;
        /// <summary>
        /// A null KODFUN2LOK is written as a nil element, not dropped from the output.
        /// </summary>
        [DataMember]
        public string KODFUN2LOK
        {
        get { return _KODFUN2LOK; }
        set { _KODFUN2LOK = value; }
        }

        private string _NAZWAFUN2LOK;
        [DataMember]
        public string NAZWAFUN2LOK
        {
        get { return _NAZWAFUN2LOK; }
        set { _NAZWAFUN2LOK = value; }
        }

        private string _OPISFUN2LOK;
        [DataMember]
        public string OPISFUN2LOK
        {
        get { return _OPISFUN2LOK; }
        set { _OPISFUN2LOK = value; }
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
        [DataMember]
        public long CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

    }
}
