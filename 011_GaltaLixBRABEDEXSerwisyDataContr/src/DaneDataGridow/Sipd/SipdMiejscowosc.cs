/*
 * Pairs a nullable locality id with that locality's data.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdMiejscowosc
    {
        /// <summary>
        /// Null id with filled Dane can stand for a locality without an id.
        /// </summary>
        [DataMember]
        public long? IdMiejscowosci { get; set; }
        [DataMember]
        public SipdDaneMiejscowosci Dane { get; set; }
    }
}
