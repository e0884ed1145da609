/*
 * Holds one address point as a serializable data contract, on top of the values that DDGObiekt
 * keeps. As auto-properties it carries street names, the order number, point status, change date,
 * precinct code, parcel number, geometry, source-system data and the source coordinate system
 * name. The class has only a parameterless constructor, so Clone copies by setting properties in
 * an object initializer rather than calling a constructor.
 */
using System;
using System.Runtime.Serialization;

using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGPunktAdresowy : DDGObiekt, IObiektGraficzny
    {
        /// <summary>
        /// This id is separate from the inherited IdObiektu, and the two are copied independently.
        /// </summary>
        [DataMember]
        public long? IdPunktuAdresowego { get; set; }

        [DataMember]
        public string NazwaDzielnicy { get; set; }

        [DataMember]
        public string NazwaPelnaUlicy { get; set; }

        [DataMember]
        public string NazwaSkroconaUlicy { get; set; }

        [DataMember]
        public string NumerPorzadkowy { get; set; }

        [DataMember]
        public string StatusPunktu { get; set; }

        [DataMember]
        public DateTime? DataZmiany { get; set; }

        [DataMember]
        public string KodObrebu { get; set; }

        [DataMember]
        public string NrDzialki { get; set; }

        [DataMember]
        public Geometry Geometria { get; set; }

        [DataMember]
        public string SystemZrodlowy { get; set; }

        [DataMember]
        public DateTime? DataImportu { get; set; }

        /// <summary>
        /// Stored as given. Nothing here converts Geometria to or from this system.
        /// </summary>
        [DataMember]
        public string UkladWspolrzednychZrodlowy { get; set; }

        /// <summary>
        /// Fixed for the class: every instance reports EKlasaObiektu.PunktAdresowy.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.PunktAdresowy; }
        }

        /// <summary>
        /// Copies each property declared here and the listed inherited identifiers, status, dates
        /// and change ids one at a time. A property added to this class or its base is missing from
        /// the copy until it is listed here. Geometria is assigned by reference, so the copy and
        /// the original share one geometry object.
        /// </summary>
        public override Object Clone()
        {
            return new DDGPunktAdresowy
            {
                DataArch = this.DataArch, 
                DataStanNaDzien = this.DataStanNaDzien, 
                DataUtw = this.DataUtw, 
                DataWer = this.DataWer, 
                DataZmiany = this.DataZmiany, 
                Geometria = this.Geometria, 
                IdInstancjiObiektu = this.IdInstancjiObiektu, 
                IdObiektu = this.IdObiektu,
                IdPowiatu = this.IdPowiatu, 
                IdPunktuAdresowego = this.IdPunktuAdresowego, 
                KodObrebu = this.KodObrebu, 
                NazwaDzielnicy = this.NazwaDzielnicy, 
                NazwaPelnaUlicy = this.NazwaPelnaUlicy, 
                NazwaSkroconaUlicy = this.NazwaSkroconaUlicy, 
                NrDzialki = this.NrDzialki, 
                NumerPorzadkowy = this.NumerPorzadkowy, 
                Status = this.Status, 
                StatusPunktu = this.StatusPunktu, 
                SystemZrodlowy = this.SystemZrodlowy, 
                DataImportu = this.DataImportu, 
                UkladWspolrzednychZrodlowy = this.UkladWspolrzednychZrodlowy,
                ZmianaWerId = this.ZmianaWerId,
                ZmianaArchId = this.ZmianaArchId
            };
        }

        /// <summary>
        /// Leaves every property at its default, so values are filled through the setters, as Clone
        /// does.
        /// </summary>
        public DDGPunktAdresowy() { }
    }
}
