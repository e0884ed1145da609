/*
 * Groups the results of a similar-record search into four lists: persons, addresses, localities
 * and streets.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdWynikiWyszukiwaniaPodobnych
    {
        /// <summary>
        /// There is no constructor, so each list is null until assigned; callers should check for
        /// null before iterating.
        /// </summary>
        [DataMember]
        public IList<SipdOsobaFiz> OsobyFiz { get; set; }
        [DataMember]
        public IList<SipdAdres> Adresy { get; set; }
        [DataMember]
        public IList<SipdMiejscowosc> Miejscowosci { get; set; }
        [DataMember]
        public IList<SipdUlica> Ulice { get; set; }
    }
}
