/*
 * Pairs a reference to a person with that person's data.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdOsobaFiz
    {
        /// <summary>
        /// The two properties are set independently; nothing links their contents.
        /// </summary>
        [DataMember]
        public SipdReferencja Referencja { get; set; }
        [DataMember]
        public SipdDaneOsobyFiz Dane { get; set; }
    }
}
