/*
 * Administrative-unit record that declares IObiektGraficzny. Its object class switches between
 * EKlasaObiektu.Gmina and EKlasaObiektu.GminaS depending on the CzyS flag. It holds the province
 * and county names, KodTeryt, the unit's own name, the registry unit's code and name, and two
 * Geometry values, Geometria and SrodekCiezkosci. It also names the source coordinate system.
 * Everything other than KlasaObiektu is an auto-property without checks.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    public class DDGmina : DDGObiektZProstymKlonowaniem, IObiektGraficzny
    {
        [DataMember]
        public override EKlasaObiektu KlasaObiektu
        {
            get
            {
                // Recomputed on each read. For example, CzyS true gives GminaS, and the default
                // false gives Gmina.
                return CzyS ? EKlasaObiektu.GminaS : EKlasaObiektu.Gmina;
            }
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
        public String KodTeryt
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
        public String KodTerytJednEwid
        {
            get;
            set;
        }
        [DataMember]
        public String NazwaJednEwid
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
        public Geometry SrodekCiezkosci
        {
            get;
            set;
        }
        [DataMember]
        public String UkladWspolrzednychZrodlowy
        {
            get;
            set;
        }
        /// <summary>
        /// Starts as false, so a new instance reports EKlasaObiektu.Gmina until CzyS is set.
        /// </summary>
        [DataMember]
        public Boolean CzyS
        {
            get;
            set;
        }
    }
}
