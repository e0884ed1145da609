/*
 * Carries one register entry: the transaction, district, municipality, object and register ids,
 * the change-kind and request-type ids, the register year and number, and creation, version and
 * registration times.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    [Serializable]
    [DataContract]
    public class SipdDziennikZgloszen
    {
        /// <summary>
        /// Every member here is non-nullable. A value missing after deserialization reads as 0, or
        /// as DateTime.MinValue for the dates, not as null.
        /// </summary>
        [DataMember]
        public long IdTrans { get; set; }
        [DataMember]
        public long IdPowiatu { get; set; }
        [DataMember]
        public long IdGminy { get; set; }
        [DataMember]
        public long IdObiektu { get; set; }
        [DataMember]
        public long IdDziennikaZgloszen { get; set; }
        [DataMember]
        public long IdRodzZmiany { get; set; }
        [DataMember]
        public long IdTypuWnioskuZmiany { get; set; }
        /// <summary>
        /// Year and number are separate ints; nothing here checks that they are unique together or
        /// positive.
        /// </summary>
        [DataMember]
        public int RokDziennikaZgloszen { get; set; }
        [DataMember]
        public int NrDziennikaZgloszen { get; set; }
        [DataMember]
        public DateTime DataUtw { get; set; }
        [DataMember]
        public DateTime DataWer { get; set; }
        [DataMember]
        public DateTime DataRejestracji { get; set; }
    }
}
