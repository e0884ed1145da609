/*
 * Adds three strings and one nullable identifier to the DcObiektGraficzny base, following the same
 * pattern as DCGmina. The constructor forwards geometry, labels, status and dates to the base
 * unchanged and stores its own four values. Those values can later be replaced through the public
 * setters, either by callers or by the serializer.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Runtime.Serialization;

using Pelrenor.Common.Spatial;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCGranica : DcObiektGraficzny
    {
        private string _NRGRANICY; 
        private long? _IDRZEDUGRANICY; 
        private string _NRLINIIPRG; 
        private string _OZNMATZROD; 
        [DataMember]
        public string NRGRANICY { get { return _NRGRANICY; } set { _NRGRANICY = value; } }
        [DataMember]
        public long? IDRZEDUGRANICY { get { return _IDRZEDUGRANICY; } set { _IDRZEDUGRANICY = value; } }
        [DataMember]
        public string NRLINIIPRG { get { return _NRLINIIPRG; } set { _NRLINIIPRG = value; } }
        [DataMember]
        public string OZNMATZROD { get { return _OZNMATZROD; } set { _OZNMATZROD = value; } }

        /// <summary>
        /// NRGRANICY, NRLINIIPRG and OZNMATZROD are stored as given, with no trimming or null
        /// check, so null and empty strings stay distinct values on the wire.
        /// </summary>
        public DCGranica(long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH, 
Geometry p_Geometry, 
List<DcEtykieta> pEtykiety, 
string p_NRGRANICY, 
long? p_IDRZEDUGRANICY, 
string p_NRLINIIPRG, 
string p_OZNMATZROD)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry, pEtykiety)
        {
            _NRGRANICY = p_NRGRANICY; 
            _IDRZEDUGRANICY = p_IDRZEDUGRANICY; 
            _NRLINIIPRG = p_NRLINIIPRG; 
            _OZNMATZROD = p_OZNMATZROD; 

        }

    }

}
