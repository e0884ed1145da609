using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Spd;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    /// <summary>
    /// Pairs a reference with the person's data. Either member may arrive null.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SipdOsobaFiz
    {
        [DataMember]
        public SipdReferencja Referencja { get; set; }
        [DataMember]
        public SipdDaneOsobyFiz Dane { get; set; }
    }
}
