/*
 * Holds six values as a data contract. The DataMember properties, not the private fields behind
 * them, are what DataContractSerializer reads and writes.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// The serializer builds instances without running a constructor. An initializer added later to
    /// a backing field here would not take effect on deserialized objects, and members absent from
    /// the input stay 0 or null.
    /// </summary>
    [DataContract]
    public class S_RC_FORMYOBROTU
    {
        private long _IDFORMYOBROTU;
        [DataMember]
        public long IDFORMYOBROTU
        {
        get { return _IDFORMYOBROTU; }
        set { _IDFORMYOBROTU = value; }
        }

        private long _KODFORMYOBROTU;
        /// <summary>
        /// KODFORMYOBROTU is a long, so only whole numbers can be carried in it; a text code sent
        /// for it cannot be read.
        /// </summary>
        [DataMember]
        public long KODFORMYOBROTU
        {
        get { return _KODFORMYOBROTU; }
        set { _KODFORMYOBROTU = value; }
        }

        private string _NAZWAFORMYOBROTU;
        [DataMember]
        public string NAZWAFORMYOBROTU
        {
        get { return _NAZWAFORMYOBROTU; }
        set { _NAZWAFORMYOBROTU = value; }
        }

        private string _KODDORAPORTU;
        /// <summary>
        /// A null KODDORAPORTU is still sent, as a nil element, because EmitDefaultValue is left at
        /// its default of true.
        /// </summary>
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
