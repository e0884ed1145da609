/*
 * Gathers change sets for one register year: lists of persons, person groups, addresses,
 * localities and streets.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdZmiany
    {
        /// <summary>
        /// Non-nullable; reads 0 if not set.
        /// </summary>
        [DataMember]
        public int RokDziennikaZgloszen { get; set; }
        /// <summary>
        /// No constructor fills these lists, so any of them may be null as well as empty.
        /// </summary>
        [DataMember]
        public IList<SipdOsobaFiz> OsobyFiz { get; set; }
        [DataMember]
        public IList<SipdGrupaOsobFiz> GrupyOsobFiz { get; set; }
        [DataMember]
        public IList<SipdAdres> Adresy { get; set; }
        [DataMember]
        public IList<SipdMiejscowosc> Miejscowosci { get; set; }
        [DataMember]
        public IList<SipdUlica> Ulice { get; set; }
    }
}
