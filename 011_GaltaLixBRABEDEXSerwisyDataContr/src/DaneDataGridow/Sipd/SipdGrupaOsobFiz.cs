/*
 * Pairs one person's data with an array of references to the group's members.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdGrupaOsobFiz
    {
        [DataMember]
        public SipdDaneOsobyFiz Dane { get; set; }
        /// <summary>
        /// An array, so its size is fixed once assigned; it may be null or empty.
        /// </summary>
        [DataMember]
        public SipdReferencja[] OsobyFizGrupy { get; set; }
    }
}
