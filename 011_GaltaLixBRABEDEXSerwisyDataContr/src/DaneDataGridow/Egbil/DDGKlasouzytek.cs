/*
 * Holds one row of this grid as a data contract of [DataMember] auto-properties; its only logic is
 * KlasaObiektu, which always returns EKlasaObiektu.KlasoUzytek.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    /// <summary>
    /// Widok klasouzytków powierzchniowych
    /// </summary>
    [DataContract]
    public class DDGKlasouzytek : DDGObiektZProstymKlonowaniem
    {
        public override EKlasaObiektu KlasaObiektu { get { return EKlasaObiektu.KlasoUzytek; } }
        /// <summary>
        /// IdDzialki and IdentyfikatorDzialki are set independently, and nothing keeps them
        /// consistent.
        /// </summary>
        [DataMember]
        public Int64? IdDzialki { get; set; }
        [DataMember]
        public Int64? IdOznKlasouzyt { get; set; }
        [DataMember]
        public String SposobZagospodarowania { get; set; }
        [DataMember]
        public String RodzajUzytku { get; set; }
        [DataMember]
        public String KlasaBonitacyjna { get; set; }

        [DataMember]
        public Int64? PowEwid { get; set; }

        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry Geometria { get; set; }
        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry SrodekCiezkosci { get; set; }

        [DataMember]
        public String IdentyfikatorDzialki { get; set; }

        /// <summary>
        /// PowGeod is separate from PowEwid, DP and DPmax; no value here is derived from another,
        /// so callers must fill each one.
        /// </summary>
        [DataMember]
        public Int64? PowGeod { get; set; }

        [DataMember]
        public Decimal? DP { get; set; }
        [DataMember]
        public Decimal? DPmax { get; set; }
        [DataMember]
        public EStatusKontroliPowierzchni? StatusKontroliPowierzchni { get; set; }

        [DataMember]
        public String Oznaczenie { get; set; }
    }
}
