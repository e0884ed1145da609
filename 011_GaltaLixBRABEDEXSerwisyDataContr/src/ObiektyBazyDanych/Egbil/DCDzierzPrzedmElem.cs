/*
 * Carries one row of seven nullable long values across a WCF boundary, while status and the three
 * dates go to the DcStan base. The constructor fills every field at once. DataContractSerializer
 * does not run constructors, so received copies are filled through the [DataMember] property
 * setters instead, and any logic added to the constructor is skipped for them.
 */
using System;

using System.ServiceModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// No Name or Order is given on the members, so wire names equal the property names. Members
    /// are also written alphabetically after the base class's members, which means renaming a
    /// property changes the contract.
    /// </summary>
    [DataContract]
    public class DCDzierzPrzedmElem : DcStan
    {
        private long? _IDGMINY; 
        private long? _IDDZIERZPRZEDMELEM; 
        private long? _IDDZIERZPRZEDM; 
        private long? _RODZOBIEKTU; 
        private long? _IDOBIEKTU; 
        private long? _IDPOWIATU;
        private long? _POWDZIERZ; 
        [DataMember]
        public long? IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
        [DataMember]
        public long? IDDZIERZPRZEDMELEM { get { return _IDDZIERZPRZEDMELEM; } set { _IDDZIERZPRZEDMELEM = value; } }
        [DataMember]
        public long? IDDZIERZPRZEDM { get { return _IDDZIERZPRZEDM; } set { _IDDZIERZPRZEDM = value; } }
        [DataMember]
        public long? RODZOBIEKTU { get { return _RODZOBIEKTU; } set { _RODZOBIEKTU = value; } }
        [DataMember]
        public long? IDOBIEKTU { get { return _IDOBIEKTU; } set { _IDOBIEKTU = value; } }
        [DataMember]
        public long? IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
        [DataMember]
        public long? POWDZIERZ { get { return _POWDZIERZ; } set { _POWDZIERZ = value; } }


        /// <summary>
        /// Unlike the graphic and descriptive contracts below, IDPOWIATU is kept in this class
        /// rather than passed to the base, whose call receives only status and dates.
        /// </summary>
        public DCDzierzPrzedmElem(long? p_IDGMINY, 
long? p_IDDZIERZPRZEDMELEM, 
long? p_IDDZIERZPRZEDM, 
long? p_RODZOBIEKTU, 
long? p_IDOBIEKTU, 
long? p_IDPOWIATU, 
long? p_POWDZIERZ, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH)
            : base(p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH)
        {
            _IDGMINY = p_IDGMINY; 
            _IDDZIERZPRZEDMELEM = p_IDDZIERZPRZEDMELEM; 
            _IDDZIERZPRZEDM = p_IDDZIERZPRZEDM; 
            _RODZOBIEKTU = p_RODZOBIEKTU; 
            _IDOBIEKTU = p_IDOBIEKTU; 
            _IDPOWIATU = p_IDPOWIATU; 
            _POWDZIERZ = p_POWDZIERZ; 

        }

    }

}
