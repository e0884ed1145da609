/*
 * Extends DcObiektOpisowy with five long? values: IDOZNKLASOUZYT, IDDZIERZPRZEDMELEM, POWUZYT,
 * POWUZYTDZIERZ and IDGMINY. The constructor stores them and passes the seven identity, status and
 * date arguments to the base. No value is checked or computed.
 */
using System;

using System.ServiceModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCKlasouzytDzierz : DcObiektOpisowy
    {
        private long? _IDOZNKLASOUZYT; 
        private long? _IDDZIERZPRZEDMELEM; 
        private long? _POWUZYT; 
        /// <summary>
        /// POWUZYT and POWUZYTDZIERZ are set independently, and no rule ties one to the other here.
        /// </summary>
        private long? _POWUZYTDZIERZ; 
        private long? _IDGMINY; 
        [DataMember]
        public long? IDOZNKLASOUZYT { get { return _IDOZNKLASOUZYT; } set { _IDOZNKLASOUZYT = value; } }
        [DataMember]
        public long? IDDZIERZPRZEDMELEM { get { return _IDDZIERZPRZEDMELEM; } set { _IDDZIERZPRZEDMELEM = value; } }
        [DataMember]
        public long? POWUZYT { get { return _POWUZYT; } set { _POWUZYT = value; } }
        [DataMember]
        public long? POWUZYTDZIERZ { get { return _POWUZYTDZIERZ; } set { _POWUZYTDZIERZ = value; } }
        [DataMember]
        public long? IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }

        /// <summary>
        /// The class's own five values lead and the seven base values trail, the opposite of
        /// DCKlasouzytNaDz, which shares IDOZNKLASOUZYT and IDGMINY. Code copying between the two
        /// must match arguments by name, not position.
        /// </summary>
        public DCKlasouzytDzierz(long? p_IDOZNKLASOUZYT, 
long? p_IDDZIERZPRZEDMELEM, 
long? p_POWUZYT, 
long? p_POWUZYTDZIERZ, 
long? p_IDGMINY, 
long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH)
        {
            _IDOZNKLASOUZYT = p_IDOZNKLASOUZYT; 
            _IDDZIERZPRZEDMELEM = p_IDDZIERZPRZEDMELEM; 
            _POWUZYT = p_POWUZYT; 
            _POWUZYTDZIERZ = p_POWUZYTDZIERZ; 
            _IDGMINY = p_IDGMINY; 

        }

    }

}
