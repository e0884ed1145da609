/*
 * Carries one BlokBudynku record as a data contract built from auto-properties. Clone is inherited
 * from DDGObiektZProstymKlonowaniem, which creates an instance through the parameterless
 * constructor and copies every public writable property by reflection, so new settable properties
 * are cloned with no extra code.
 */
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{  
    [DataContract]
    public class DDGBlokBudynku : DDGObiektZProstymKlonowaniem
    {
      
        # region cechy

        [DataMember]
        public Int64? IdBudynku
        {
            get;
            set;
        }

        [DataMember]
        public string OznaczenieBloku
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

        /// <summary>
        /// Plain int, so an unset storey number serializes as 0, and no order between the lowest
        /// and highest numbers is enforced here.
        /// </summary>
        [DataMember]
        public int NumerNajnizszejKondygnacji
        {
            get;
            set;
        }

        [DataMember]
        public int NumerNajwyzszejKondygnacji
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
            get { return EKlasaObiektu.BlokBudynku; }
        }

        #region Konstruktor

        /// <summary>
        /// Must stay public and parameterless, because the inherited Clone looks it up by
        /// reflection.
        /// </summary>
        public DDGBlokBudynku():base()
        {
        }

        #endregion
    }
}
