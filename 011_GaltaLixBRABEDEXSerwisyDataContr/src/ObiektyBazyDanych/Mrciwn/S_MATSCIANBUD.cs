/*
 * Serializable record of an id, a code, a description, a priority and a flag for a WCF data
 * contract. Each [DataMember] property is a direct wrapper over its field, and unset members
 * travel as 0 or null.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// tablica słownikowa materiałów ścian budynku
    /// </summary>

    [DataContract]
    public class S_MATSCIANBUD
    {
        long _IDMATSCIANBUD;
        [DataMember]
        public long IDMATSCIANBUD
        {
            get { return _IDMATSCIANBUD; }
            set { _IDMATSCIANBUD = value; }
        }


        string _KODMATSCIANBUD;
        [DataMember]
        public string KODMATSCIANBUD
        {
            get { return _KODMATSCIANBUD; }
            set { _KODMATSCIANBUD = value; }
        }


        string _OPISMATSCIANBUD;
        [DataMember]
        public string OPISMATSCIANBUD
        {
            get { return _OPISMATSCIANBUD; }
            set { _OPISMATSCIANBUD = value; }
        }


        /// <summary>
        /// Is a long, while the flag below is an int. Code that handles both must convert between
        /// long and int explicitly.
        /// </summary>
        long _PRIORYTET;
        [DataMember]
        public long PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }


        /// <summary>
        /// Is an int flag that stores any integer, since nothing restricts it to 0 and 1.
        /// </summary>
        int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }

    }
}
