/*
 * Serializable record of ids, text and flags exchanged through a WCF data contract. Each
 * [DataMember] property simply stores and returns an underscore-prefixed field, and nothing
 * validates or links the values. Members travel by name in alphabetical order, with 0 or null when
 * never set.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// tablica słownikowa gmin
    /// </summary>

    [DataContract]
    public class S_GMINY
    {
        long _IDGMINYS;
        [DataMember]
        public long IDGMINYS
        {
            get { return _IDGMINYS; }
            set { _IDGMINYS = value; }
        }


        long _IDWOJEWS;
        [DataMember]
        public long IDWOJEWS
        {
            get { return _IDWOJEWS; }
            set { _IDWOJEWS = value; }
        }


        /// <summary>
        /// Has the same name and long type as IDPOWIATUS in S_POWIATY.
        /// </summary>
        long _IDPOWIATUS;
        [DataMember]
        public long IDPOWIATUS
        {
            get { return _IDPOWIATUS; }
            set { _IDPOWIATUS = value; }
        }


        /// <summary>
        /// Is held as a string, so leading zeros survive. For example, "0201" stays four
        /// characters, where a numeric type would become 201.
        /// </summary>
        string _KODTERYT;
        [DataMember]
        public string KODTERYT
        {
            get { return _KODTERYT; }
            set { _KODTERYT = value; }
        }


        string _NAZWAGMINY;
        [DataMember]
        public string NAZWAGMINY
        {
            get { return _NAZWAGMINY; }
            set { _NAZWAGMINY = value; }
        }


        /// <summary>
        /// Is an int flag, so any integer is stored. S_KATEGORIADOK and S_KLASYOBIEKTOW use long
        /// for the same member name.
        /// </summary>
        int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }


        /// <summary>
        /// Defaults to 0 when unset or missing from an incoming message.
        /// </summary>
        long _IDTRANS;
        [DataMember]
        public long IDTRANS
        {
            get { return _IDTRANS; }
            set { _IDTRANS = value; }
        }

    }
}
