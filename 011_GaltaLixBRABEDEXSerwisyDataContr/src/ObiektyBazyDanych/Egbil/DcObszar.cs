/*
 * Holds one DcObszar record for a WCF data contract. It adds four nullable values to the members
 * of DcObiektGraficzny. The constructor takes its own four values first, passes the following nine
 * arguments (ids, status, dates, Geometry and labels) to the base constructor, and then stores its
 * own values. The read-write [DataMember] properties pass values through without checks.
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
    public class DcObszar : DcObiektGraficzny
    {
        #region Pola prywatne implementujące właściwości
        /// <summary>
        /// Each field defaults to null, so a missing argument leaves its property null.
        /// </summary>
        private long? _IDGMINY = null;
        private long? _NROBSZARU = null;
        private long? _IDRODZOBSZARU = null;
        private String _NAZWA = null;
        #endregion Pola prywatne implementujące właściwości

        #region Właściwości
        /// <summary>
        /// Without an explicit Order, DataContractSerializer writes these members after the base
        /// members, sorted by name.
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
        public long? NROBSZARU
        {
            get
            {
                return _NROBSZARU;
            }
            set
            {
                _NROBSZARU = value;
            }
        }

        [DataMember]
        public long? IDRODZOBSZARU
        {
            get
            {
                return _IDRODZOBSZARU;
            }
            set
            {
                _IDRODZOBSZARU = value;
            }
        }

        [DataMember]
        public String NAZWA
        {
            get
            {
                return _NAZWA;
            }
            set
            {
                _NAZWA = value;
            }
        }

        #endregion Właściwości
        /// <summary>
        /// Like DCObwodySpis and unlike DCObreb, the type's own values come before the base values.
        /// Three adjacent long? parameters start the list, so swapping p_NROBSZARU and
        /// p_IDRODZOBSZARU compiles silently.
        /// </summary>
        public DcObszar(long? p_IDGMINY, 
                     long? p_NROBSZARU, 
                     long? p_IDRODZOBSZARU, 
                     String p_NAZWA,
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
            // These assignments run after the DcObiektGraficzny constructor has already set the
            // inherited members.
            _IDGMINY = p_IDGMINY;
            _NROBSZARU = p_NROBSZARU;
            _IDRODZOBSZARU = p_IDRODZOBSZARU;
            _NAZWA = p_NAZWA;
            }
    }
}
