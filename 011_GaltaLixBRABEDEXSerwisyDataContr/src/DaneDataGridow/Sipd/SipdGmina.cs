/*
 * Carries one municipality: district id, municipality id, object id, TERYT code and name. All are
 * auto-properties with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdGmina
    {
        [DataMember]
        public long IdPowiatu { get; set; }
        [DataMember]
        public long IdGminy { get; set; }
        [DataMember]
        public long IdObiektu { get; set; }
        /// <summary>
        /// Held as text, so leading zeros in the code are kept.
        /// </summary>
        [DataMember]
        public string KodTeryt { get; set; }
        [DataMember]
        public string Nazwa { get; set; }
    }
}
