/*
 * Holds one row of this grid as a data contract of [DataMember] auto-properties, plus a static
 * helper that builds a short text label from an ERodzJednRej value and a number.
 */
using System;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    /// <summary>
    /// Widok jednostek rejestrowych
    /// </summary>
    [DataContract]
    public class DDGJednostkaRejestrowa : DDGObiektZProstymKlonowaniem
    {
        public override EKlasaObiektu KlasaObiektu { get { return EKlasaObiektu.JednostkaRejestrowa; } }

        [DataMember]
        public String NazwaObrebu { get; set; }
        [DataMember]
        public String KodObrebu { get; set; }
        [DataMember]
        public long? NrJednRej { get; set; }
        [DataMember]
        public ERodzJednRej? RodzajJednRej { get; set; }
        [DataMember]
        public String Identyfikator { get; set; }
        /// <summary>
        /// Unlike the bool? DaneNiekompletne in DDGDzialka, this is a non-nullable bool, so it
        /// reads false when never set.
        /// </summary>
        [DataMember]
        public bool DaneNiekompletne { get; set; }
        [DataMember]
        public long? LicznikUWNW { get; set; }
        [DataMember]
        public long? MianownikUWNW { get; set; }
        [DataMember]
        public long? IdentyfikatorJednRejZwiazanej { get; set; }
        [DataMember]
        public String KodJednRejZwiazanej { get; set; }
        [DataMember]
        public String NazwaJednostkiEwidencyjnej { get; set; }

        /// <summary>
        /// Returns null when either argument is null. Otherwise it puts G, B or L before the number
        /// according to the kind, so (Budynkow, 7) gives "B7" and (Gruntow, null) gives null. Any
        /// other ERodzJednRej value leaves the switch and throws NotSupportedException, so a new
        /// enum member needs its own case here.
        /// </summary>
        public static String PodajTekstJednRej(ERodzJednRej? rodzajJednRej, long? nrJednRej)
        {
            if (!nrJednRej.HasValue || !rodzajJednRej.HasValue)
                return null;

            switch (rodzajJednRej)
            {
                case ERodzJednRej.Gruntow: return "G" + nrJednRej.Value;
                case ERodzJednRej.Budynkow: return "B" + nrJednRej.Value;
                case ERodzJednRej.Lokali: return "L" + nrJednRej.Value;
                default: break;
            }
            throw new NotSupportedException();
        }
    }
}
