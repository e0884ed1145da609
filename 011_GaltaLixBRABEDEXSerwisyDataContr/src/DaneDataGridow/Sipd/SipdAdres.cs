/*
 * Pairs an object id and an address id with the address data in SipdDaneAdresu, serialized as a
 * data contract and also marked [Serializable].
 */
using System;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdAdres
    {
        [DataMember]
        public long? IdObiektu { get; set; }
        [DataMember]
        public long? IdAdresu { get; set; }

        [DataMember]
        public SipdDaneAdresu Dane { get; set; }
    }
}
