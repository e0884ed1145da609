/*
 * Holds one Powiat record as a serializable data contract: Teryt code, powiat and voivodeship
 * names, the three-part identifier and two geometries. All members are auto-properties, and the
 * class has no constructor or Clone override of its own.
 */
using System;
using Pelrenor.Common.Spatial.Geometry;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGPowiat : DDGObiektZProstymKlonowaniem, IObiektGraficzny
    {
        /// <summary>
        /// Fixed for the class: every instance reports EKlasaObiektu.Powiat.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Powiat; }
        }

        [DataMember]
        public string IIPPrzestrzenNazw { get; set; }

        [DataMember]
        public string IIPLokalnyId { get; set; }

        [DataMember]
        public DateTimeOffset? IIPWersjaId { get; set; }

        [DataMember]
        public string KodTeryt { get; set; }

        [DataMember]
        public string NazwaPowiatu { get; set; }

        [DataMember]
        public Geometry Geometria { get; set; }

        /// <summary>
        /// Stored separately from Geometria. Nothing here computes one from the other.
        /// </summary>
        [DataMember]
        public Geometry SrodekCiezkosci { get; set; }
        
        [DataMember]
        public string NazwaWojewodztwa { get; set; }
    }
}
