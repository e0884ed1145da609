/*
 * Data-contract record for an EKlasaObiektu.KonturUz object that also declares IObiektGraficzny.
 * It holds the OznKonturuUz marking, the obręb name and code, an identifier, a Geometria, and the
 * names of the province, county, municipality and registry unit. All of these are auto-properties
 * without checks, so on a new instance every string and the Geometria reference start as null.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGKonturUz : DDGObiektZProstymKlonowaniem, IObiektGraficzny
    {
        /// <summary>
        /// Has no setter and carries no DataMember attribute here, unlike the other properties.
        /// Every instance reports EKlasaObiektu.KonturUz.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.KonturUz; }
        }
        
        [DataMember]
        public String OznKonturuUz
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaObrebu
        {
            get;
            set;
        }

        [DataMember]
        public String KodObrebu
        {
            get;
            set;
        }

        [DataMember]
        public String Identyfikator
        {
            get;
            set;
        }

        [DataMember]
        public Geometry Geometria
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaWojewodztwa
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaPowiatu
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaGminy
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaJednostkiEwidencyjnej
        {
            get;
            set;
        }
    }
}
