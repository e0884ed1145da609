/*
 * Extends DcObiektGraficzny with two nullable identifiers and two strings. The nine base
 * arguments, including the geometry and the label list, are handed to the base constructor as
 * given. The remaining four values land in the private fields behind the [DataMember] properties,
 * which a serializer sets directly when it receives a copy.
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
    public class DCGmina : DcObiektGraficzny
    {
        private long? _IDWOJEW; 
        private long? _IDGMINYS; 
        private string _KODTERYT; 
        private string _NAZWAGMINY; 
        [DataMember]
        public long? IDWOJEW { get { return _IDWOJEW; } set { _IDWOJEW = value; } }
        [DataMember]
        public long? IDGMINYS { get { return _IDGMINYS; } set { _IDGMINYS = value; } }
        [DataMember]
        public string KODTERYT { get { return _KODTERYT; } set { _KODTERYT = value; } }
        [DataMember]
        public string NAZWAGMINY { get { return _NAZWAGMINY; } set { _NAZWAGMINY = value; } }

        /// <summary>
        /// Base arguments come first here, while DCHipotekaNaDz and several descriptive contracts
        /// put them last. Many neighbouring parameters share the type long?, so a swapped
        /// positional argument compiles without warning.
        /// </summary>
        public DCGmina(long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH, 
Geometry p_Geometry, 
List<DcEtykieta> pEtykiety, 
long? p_IDWOJEW, 
long? p_IDGMINYS, 
string p_KODTERYT, 
string p_NAZWAGMINY)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry,pEtykiety)
        {
            _IDWOJEW = p_IDWOJEW; 
            _IDGMINYS = p_IDGMINYS; 
            _KODTERYT = p_KODTERYT; 
            _NAZWAGMINY = p_NAZWAGMINY; 

        }

    }

}
