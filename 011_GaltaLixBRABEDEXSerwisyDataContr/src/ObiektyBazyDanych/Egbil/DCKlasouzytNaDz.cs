/*
 * Extends DcObiektOpisowy with five long? values that link IDOZNKLASOUZYT and IDDZIALKI under
 * IDGMINY and carry POWEWID and POWGEOD. The constructor hands the seven base arguments to
 * DcObiektOpisowy first and then stores its own values unchanged.
 */
using System;

using System.ServiceModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCKlasouzytNaDz : DcObiektOpisowy
    {
        private long? _IDGMINY; 
        private long? _IDOZNKLASOUZYT; 
        private long? _IDDZIALKI; 
        private long? _POWEWID; 
        private long? _POWGEOD; 
        [DataMember]
        public long? IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
        [DataMember]
        public long? IDOZNKLASOUZYT { get { return _IDOZNKLASOUZYT; } set { _IDOZNKLASOUZYT = value; } }
        [DataMember]
        public long? IDDZIALKI { get { return _IDDZIALKI; } set { _IDDZIALKI = value; } }
        [DataMember]
        public long? POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }
        [DataMember]
        public long? POWGEOD { get { return _POWGEOD; } set { _POWGEOD = value; } }

        /// <summary>
        /// The seven base arguments come first here, unlike DCKlasouzytDzierz. Because all twelve
        /// parameters except STATUS and the three dates are long?, an argument placed in the wrong
        /// slot compiles and silently lands in another field.
        /// </summary>
        public DCKlasouzytNaDz(long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH, 
long? p_IDGMINY, 
long? p_IDOZNKLASOUZYT, 
long? p_IDDZIALKI, 
long? p_POWEWID, 
long? p_POWGEOD)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH)
        {
            _IDGMINY = p_IDGMINY; 
            _IDOZNKLASOUZYT = p_IDOZNKLASOUZYT; 
            _IDDZIALKI = p_IDDZIALKI; 
            _POWEWID = p_POWEWID; 
            _POWGEOD = p_POWGEOD; 

        }

    }

}
