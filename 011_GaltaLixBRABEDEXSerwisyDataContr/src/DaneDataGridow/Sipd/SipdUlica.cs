/*
 * Pairs a nullable street id with that street's data.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdUlica
    {
        [DataMember]
        public long? IdUlicy { get; set; }

        [DataMember]
        public SipdDaneUlicy Dane { get; set; }
    }
}
