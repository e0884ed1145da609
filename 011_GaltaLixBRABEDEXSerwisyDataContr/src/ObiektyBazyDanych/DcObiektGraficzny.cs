/*
 * Carries an object that has both descriptive state and a shape across a data contract channel. It
 * extends DcObiektOpisowy with a Geometry and a list of DcEtykieta labels, both exposed as data
 * members. The constructor passes the seven identity, status and date arguments to the base
 * constructor and then stores the geometry and labels itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych
{
    /// <summary>
    /// The Geometry type comes from the Pelrenor spatial library. It must be serializable by the
    /// data contract serializer on both ends of the channel.
    /// </summary>
    [DataContract]
    public abstract class DcObiektGraficzny : DcObiektOpisowy
    {
        #region private fields
        private Geometry _geometry;
        private List<DcEtykieta> _etykiety;
        #endregion

        #region public properties
        [DataMember]
        public Geometry Geometry
        {
            get { return _geometry; }
            set { _geometry = value; }
        }

        [DataMember]
        public List<DcEtykieta> Etykiety
        {
            get { return _etykiety; }
            set { _etykiety = value; }
        }
        #endregion

        #region constructor
        public DcObiektGraficzny
            (
            Nullable<Int64> p_idPowiatu,
            Nullable<Int64> p_idObiektu,
            Nullable<Int64> p_idInstancjiObiektu,
            Nullable<EStatusObiektu> p_status,
            Nullable<DateTime> p_dataUtw,
            Nullable<DateTime> p_dataWer,
            Nullable<DateTime> p_dataArch,
            Geometry p_Geometry,
            List<DcEtykieta> p_Etykiety
            )
            : base(p_idPowiatu, p_idObiektu, p_idInstancjiObiektu, p_status, p_dataUtw, p_dataWer, p_dataArch)
        {
            // A null label list is replaced by an empty list, so code that builds the object
            // through this constructor can iterate Etykiety without a null check. A non-null list
            // is stored by reference, so later changes the caller makes to that list show up here.
            // The data contract serializer does not run this constructor, so after deserialization
            // Etykiety can still be null.
            if (p_Etykiety == null)
            {
                _etykiety = new List<DcEtykieta>();
            }
            else _etykiety = p_Etykiety;

            _geometry = p_Geometry;
        }
        #endregion
    }
}
