/*
 * Holds one DDWojewodztwo record as a serializable data contract: Teryt code, name, the three-part
 * identifier and two geometries. All members are auto-properties, with no constructor or Clone
 * override of its own. It has the same members as DDGPowiat except the powiat name, and it reports
 * EKlasaObiektu.Wojewodztwo.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDWojewodztwo : DDGObiektZProstymKlonowaniem, IObiektGraficzny
    {
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Wojewodztwo; }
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
        public Geometry Geometria { get; set; }

        [DataMember]
        public Geometry SrodekCiezkosci { get; set; }

        [DataMember]
        public string NazwaWojewodztwa { get; set; }
    }
}
