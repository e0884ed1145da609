/*
 * Pairs two non-nullable long identifiers in a type marked both Serializable and DataContract.
 * Unset values are sent as 0.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdReferencja
    {
        [DataMember]
        public long IdInstancji { get; set; }

        [DataMember]
        public long IdObiektu { get; set; }
    }
}
