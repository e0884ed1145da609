/*
 * Carries one CzescBudynku record as a data contract of auto-properties: the building id, the
 * part's designation, text fields for use and demolition details, and a Geometry. Clone comes from
 * DDGObiektZProstymKlonowaniem, which builds the copy through the parameterless constructor and
 * copies each public writable property by reflection.
 */
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{  
    [DataContract]
    public class DDGCzescBudynku : DDGObiektZProstymKlonowaniem
    {
      
        # region cechy

        [DataMember]
        public Int64? IdBudynku
        {
            get;
            set;
        }

        [DataMember]
        public string OznaczenieCzesciBudynku
        {
            get;
            set;
        }

        /// <summary>
        /// The dates and their Nieokreslonosc companions are plain strings, so no date format is
        /// parsed or checked here, and whatever text the sender supplies passes through.
        /// </summary>
        [DataMember]
        public string DataOddaniaDoUzytku
        {
            get;
            set;
        }

        [DataMember]
        public string DataRozbiorki
        {
            get;
            set;
        }

        [DataMember]
        public string DataRozbiorkiNieokreslonosc
        {
            get;
            set;
        }

        [DataMember]
        public string PrzyczynaRozbiorki
        {
            get;
            set;
        }

        [DataMember]
        public string PrzyczynaRozbiorkiNieokreslonosc
        {
            get;
            set;
        }

        # endregion

        #region IObiektGraficzny
        /// <summary>
        /// Współrzędne
        /// </summary>
        [DataMember]
        public Geometry Geometria
        {
            get;
            set;
        }
        #endregion IObiektGraficzny

        /// <summary>
        /// Klasa obiektu pobierana z bazy danych (readonly) 
        /// </summary> 
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.CzescBudynku; }
        }

        #region Konstruktor
       
        /// <summary>
        /// Needed by the inherited reflection Clone, which finds the public constructor with no
        /// parameters; without it that lookup returns null and Clone throws.
        /// </summary>
        public DDGCzescBudynku():base()
        {
        }

        #endregion
    }
}
