/*
 * Holds one DCObwodySpis record for a WCF data contract. It adds two nullable values, IDGMINY and
 * KODOBWODUSPIS, to the members of DcObiektGraficzny. The constructor sends nine arguments,
 * including geometry and labels, to the base constructor and then stores its own two. The
 * properties pass values through unchanged, and deserialization sets them through the setters
 * without calling the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCObwodySpis : DcObiektGraficzny
    {
        #region Pola prywatne implementujące właściwości
        private long? _IDGMINY = null;
        private String _KODOBWODUSPIS = null;
        #endregion Pola prywatne implementujące właściwości

        #region Właściwości
        /// <summary>
        /// Without an explicit Order, these members are serialized after the base members, in
        /// alphabetical order.
        /// </summary>
        [DataMember]
        public long? IDGMINY
        {
            get
            {
                return _IDGMINY;
            }
            set
            {
                _IDGMINY = value;
            }
        }

        [DataMember]
        public String KODOBWODUSPIS
        {
            get
            {
                return _KODOBWODUSPIS;
            }
            set
            {
                _KODOBWODUSPIS = value;
            }
        }

        #endregion Właściwości
        /// <summary>
        /// The type's own two values come before the nine base values, the reverse of DCObreb. A
        /// call must follow this order, because the long? parameters accept each other's values
        /// without a compile error.
        /// </summary>
        public DCObwodySpis(long? p_IDGMINY, 
                     String p_KODOBWODUSPIS,
                     long? p_IDPOWIATU, 
                     long? p_IDOBIEKTU, 
                     long? p_IDINSTANCJI, 
                     EStatusObiektu? p_STATUS, 
                     DateTime? p_DTATAUTW, 
                     DateTime? p_DATAWER, 
                     DateTime? p_DATAARCH, 
                     Geometry p_Geometry, 
                     List<DcEtykieta> pEtykiety)
        : base(p_IDPOWIATU, 
              p_IDOBIEKTU, 
              p_IDINSTANCJI, 
              p_STATUS, 
              p_DTATAUTW, 
              p_DATAWER, 
              p_DATAARCH, 
              p_Geometry, 
              pEtykiety) //from DcObiektGraficzny
        {

            _IDGMINY = p_IDGMINY;
            _KODOBWODUSPIS = p_KODOBWODUSPIS;
        }
    }
}
