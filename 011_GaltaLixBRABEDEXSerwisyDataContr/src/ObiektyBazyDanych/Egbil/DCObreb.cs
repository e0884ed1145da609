/*
 * Holds one DCObreb record for a WCF data contract. It extends DcObiektGraficzny, which receives
 * the shared id, status, date, geometry and label-list arguments. The class adds eight nullable
 * values, each in a private field behind a read-write [DataMember] property with no checks. The
 * constructor forwards its first nine arguments to the base constructor and assigns the remaining
 * eight to its own fields. When the object is deserialized, no constructor runs and the values
 * arrive through the setters.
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
    public class DCObreb : DcObiektGraficzny
    {
        #region Pola prywatne implementujące właściwości
        /// <summary>
        /// All eight fields default to null, so any argument passed as null leaves its property
        /// null rather than zero or empty.
        /// </summary>
        private long? _IDWOJEW = null;
        private long? _IDGMINY = null;
        private String _KODOBREBU = null;
        private String _NAZWAOBREBU = null;
        /// <summary>
        /// POWEWID and POWGEOD are both long?, so only whole numbers fit. They are adjacent in the
        /// constructor, so swapping them at a call site compiles and exchanges the two values.
        /// </summary>
        private long? _POWEWID = null;
        private long? _POWGEOD = null;
        /// <summary>
        /// Kept as free text; any string or null is accepted.
        /// </summary>
        private String _MIASTOWIES = null;
        private long? _PRIORYTET = null;
        #endregion Pola prywatne implementujące właściwości

        #region Właściwości

        /// <summary>
        /// The accessors read and write the field directly; setting a property after construction
        /// overwrites what the constructor stored.
        /// </summary>
        [DataMember]
        public long? IDWOJEW
        {
            get
            {
                return _IDWOJEW;
            }
            set
            {
                _IDWOJEW = value;
            }
        }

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
        public String KODOBREBU
        {
            get
            {
                return _KODOBREBU;
            }
            set
            {
                _KODOBREBU = value;
            }
        }

        [DataMember]
        public String NAZWAOBREBU
        {
            get
            {
                return _NAZWAOBREBU;
            }
            set
            {
                _NAZWAOBREBU = value;
            }
        }

        [DataMember]
        public long? POWEWID
        {
            get
            {
                return _POWEWID;
            }
            set
            {
                _POWEWID = value;
            }
        }

        [DataMember]
        public long? POWGEOD
        {
            get
            {
                return _POWGEOD;
            }
            set
            {
                _POWGEOD = value;
            }
        }

        [DataMember]
        public String MIASTOWIES
        {
            get
            {
                return _MIASTOWIES;
            }
            set
            {
                _MIASTOWIES = value;
            }
        }

        [DataMember]
        public long? PRIORYTET
        {
            get
            {
                return _PRIORYTET;
            }
            set
            {
                _PRIORYTET = value;
            }
        }

        #endregion Właściwości
        /// <summary>
        /// The base values come first here, unlike DCObwodySpis and DcObszar, which put their own
        /// values before the base ones. A call copied from one of those types compiles as long as
        /// the types line up position by position, but stores values in the wrong members. The
        /// Geometry and label list are handed straight to the base constructor.
        /// </summary>
        public DCObreb(long? p_IDPOWIATU, 
                        long? p_IDOBIEKTU, 
                        long? p_IDINSTANCJI, 
                        EStatusObiektu? p_STATUS, 
                        DateTime? p_DTATAUTW, 
                        DateTime? p_DATAWER,
                        DateTime? p_DATAARCH, 
                        Geometry p_Geometry, 
                        List<DcEtykieta> pEtykiety,
                        long? p_IDWOJEW, 
                        long? p_IDGMINY, 
                        String p_KODOBREBU, 
                        String p_NAZWAOBREBU, 
                        long? p_POWEWID, 
                        long? p_POWGEOD, 
                        String p_MIASTOWIES, 
                        long? p_PRIORYTET)
                            :base(p_IDPOWIATU, 
                                  p_IDOBIEKTU, 
                                  p_IDINSTANCJI, 
                                  p_STATUS, 
                                  p_DTATAUTW, 
                                  p_DATAWER, 
                                  p_DATAARCH, 
                                  p_Geometry, 
                                  pEtykiety) //from DcObiektGraficzny
        {
            // In C#, the base constructor finishes before this body runs, so the inherited members
            // are already set when these assignments happen.
            _IDWOJEW = p_IDWOJEW;
            _IDGMINY = p_IDGMINY;
            _KODOBREBU = p_KODOBREBU;
            _NAZWAOBREBU = p_NAZWAOBREBU;
            _POWEWID = p_POWEWID;
            _POWGEOD = p_POWGEOD;
            _MIASTOWIES = p_MIASTOWIES;
            _PRIORYTET = p_PRIORYTET;
        }
    }
}
