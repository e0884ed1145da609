/*
 * Holds six values as a data contract: the IDFUNKCJIDZIALKI number, three strings, and PRIORYTET
 * and CZYAKTYWNY as longs. Each is kept in a private field and serialized through its DataMember
 * property.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// No constructor runs during deserialization, so every field starts at 0 or null and keeps
    /// that value when its member is absent from the input.
    /// </summary>
    [DataContract]
    public class S_RC_FUNKCJEDZIALKI
    {
        private long _IDFUNKCJIDZIALKI;
        [DataMember]
        public long IDFUNKCJIDZIALKI
        {
        get { return _IDFUNKCJIDZIALKI; }
        set { _IDFUNKCJIDZIALKI = value; }
        }

        private string _KODFUNKCJIDZIALKI;
        [DataMember]
        public string KODFUNKCJIDZIALKI
        {
        get { return _KODFUNKCJIDZIALKI; }
        set { _KODFUNKCJIDZIALKI = value; }
        }

        private string _NAZWAFUNKCJIDZIALKI;
        [DataMember]
        public string NAZWAFUNKCJIDZIALKI
        {
        get { return _NAZWAFUNKCJIDZIALKI; }
        set { _NAZWAFUNKCJIDZIALKI = value; }
        }

        private string _OPISFUNKCJIDZIALKI;
        [DataMember]
        public string OPISFUNKCJIDZIALKI
        {
        get { return _OPISFUNKCJIDZIALKI; }
        set { _OPISFUNKCJIDZIALKI = value; }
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
