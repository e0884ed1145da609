/*
 * Carries one ObiektTrwaleZwiazanyZBudynkiem record as a data contract of three auto-properties:
 * IdBudynku, RodzajOpis and a Geometry. Clone comes from DDGObiektZProstymKlonowaniem and copies
 * all public writable properties by reflection, so it needs no code here.
 */
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{  
    [DataContract]
    public class DDGObiektZwZBudynkiem : DDGObiektZProstymKlonowaniem
    {
      
        # region cechy

        [DataMember]
        public Int64? IdBudynku
        {
            get;
            set;
        }

        [DataMember]
        public string RodzajOpis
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
            get { return EKlasaObiektu.ObiektTrwaleZwiazanyZBudynkiem; }
        }

        #region Konstruktor

        /// <summary>
        /// Must stay public and parameterless, because the inherited Clone looks this constructor
        /// up by reflection and cannot create a copy without it.
        /// </summary>
        public DDGObiektZwZBudynkiem():base()
        {
        }

        #endregion
    }
}
