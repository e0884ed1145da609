/*
 * Carries one record with a geometry and labels as a serializable data contract derived from
 * DcObiektGraficzny. It adds only NAZWAWOJEW and KODTERYT. The constructor forwards its first nine
 * arguments, including the geometry and the DcEtykieta list, to the base constructor and then
 * stores the two strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCWojewodztwo : DcObiektGraficzny 
    {
        #region Pola prywatne

        private String _NAZWAWOJEW;
        private String _KODTERYT;
        
        #endregion

        #region Pola publiczne

        [DataMember]
        public String NAZWAWOJEW
        {
            get { return _NAZWAWOJEW; }
            set { _NAZWAWOJEW = value; }
        }
        [DataMember]
        public String KODTERYT
        {
            get { return _KODTERYT; }
            set { _KODTERYT = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Unlike the DcObiektOpisowy-derived classes, the base-class arguments come first here and
        /// the two local strings last. Both are strings, so swapping them still compiles.
        /// </summary>
        public DCWojewodztwo
            (System.Nullable<Int64> p_IDPOWIATU,
            System.Nullable<Int64> p_IDOBIEKTU,
            System.Nullable<Int64> p_IDINSTANCJI,
            System.Nullable<EStatusObiektu> p_STATUS,
            System.Nullable<System.DateTime> p_DTATAUTW,
            System.Nullable<System.DateTime> p_DATAWER,
            System.Nullable<System.DateTime> p_DATAARCH,
            Pelrenor.Common.Spatial.Geometry.Geometry p_Geometry,
            List<DcEtykieta> pEtykiety,
            String p_NAZWAWOJEW,
            String p_KODTERYT) :
            base(
            p_IDPOWIATU,
            p_IDOBIEKTU,
            p_IDINSTANCJI,
            p_STATUS,
            p_DTATAUTW,
            p_DATAWER,
            p_DATAARCH,
            p_Geometry,
            pEtykiety)
        {
            _NAZWAWOJEW = p_NAZWAWOJEW;
            _KODTERYT = p_KODTERYT;
        }
        #endregion
    }
}
