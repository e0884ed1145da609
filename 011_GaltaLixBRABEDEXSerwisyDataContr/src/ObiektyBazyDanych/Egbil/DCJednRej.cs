/*
 * Extends DcObiektOpisowy with seventeen values: nullable identifiers, strings, two int? members
 * and one double?. The constructor passes the seven base arguments first and then copies the
 * seventeen own values into private fields in declaration order. Nothing is validated or derived,
 * so every value, null included, reaches the [DataMember] properties exactly as supplied.
 * Deserialized copies bypass the constructor and are filled through the setters.
 */
using System;

using System.ServiceModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Without Name or Order, DataContractSerializer writes these seventeen members under their
    /// property names in alphabetical order, after the base class's members.
    /// </summary>
    [DataContract]
    public class DCJednRej : DcObiektOpisowy
    {
        private long? _IDGMINY; 
        private long? _IDOBREBU; 
        private long? _IDPOZREJ; 
        private long? _RODZJEDNREJ; 
        private long? _NRJEDNREJ; 
        private long? _LPIS; 
        private string _REGON; 
        private long? _POWROLN; 
        /// <summary>
        /// UTAJNIENIE is a long? with no range check, so any value or null is accepted and sent on.
        /// </summary>
        private long? _UTAJNIENIE; 
        private string _OPERATOR; 
        private string _KW; 
        private long? _IDRODZGOSP; 
        private long? _IDRODZUPRAWN; 
        private long? _IDRODZPOSZALEZ; 
        /// <summary>
        /// CZYDEKRET1945 and CZYZAMSTRHIP are int? rather than bool?, so values other than 0 and 1
        /// are representable and round-trip unchanged. Code reading them as flags must decide how
        /// to treat such values.
        /// </summary>
        private int? _CZYDEKRET1945; 
        private int? _CZYZAMSTRHIP; 
        /// <summary>
        /// POWEWID is double? here, whereas the same-named member is long? in DCHipoteka,
        /// DCHipotekaNaDz and DCKlasouzytNaDz, so the wire type differs between these contracts.
        /// </summary>
        private double? _POWEWID; 
        [DataMember]
        public long? IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
        [DataMember]
        public long? IDOBREBU { get { return _IDOBREBU; } set { _IDOBREBU = value; } }
        [DataMember]
        public long? IDPOZREJ { get { return _IDPOZREJ; } set { _IDPOZREJ = value; } }
        [DataMember]
        public long? RODZJEDNREJ { get { return _RODZJEDNREJ; } set { _RODZJEDNREJ = value; } }
        [DataMember]
        public long? NRJEDNREJ { get { return _NRJEDNREJ; } set { _NRJEDNREJ = value; } }
        [DataMember]
        public long? LPIS { get { return _LPIS; } set { _LPIS = value; } }
        [DataMember]
        public string REGON { get { return _REGON; } set { _REGON = value; } }
        [DataMember]
        public long? POWROLN { get { return _POWROLN; } set { _POWROLN = value; } }
        [DataMember]
        public long? UTAJNIENIE { get { return _UTAJNIENIE; } set { _UTAJNIENIE = value; } }
        [DataMember]
        public string OPERATOR { get { return _OPERATOR; } set { _OPERATOR = value; } }
        [DataMember]
        public string KW { get { return _KW; } set { _KW = value; } }
        [DataMember]
        public long? IDRODZGOSP { get { return _IDRODZGOSP; } set { _IDRODZGOSP = value; } }
        [DataMember]
        public long? IDRODZUPRAWN { get { return _IDRODZUPRAWN; } set { _IDRODZUPRAWN = value; } }
        [DataMember]
        public long? IDRODZPOSZALEZ { get { return _IDRODZPOSZALEZ; } set { _IDRODZPOSZALEZ = value; } }
        [DataMember]
        public int? CZYDEKRET1945 { get { return _CZYDEKRET1945; } set { _CZYDEKRET1945 = value; } }
        [DataMember]
        public int? CZYZAMSTRHIP { get { return _CZYZAMSTRHIP; } set { _CZYZAMSTRHIP = value; } }
        [DataMember]
        public double? POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }

        /// <summary>
        /// Base arguments lead and the seventeen own values follow in field order, for twenty-four
        /// parameters in all. Most of them are long?, so swapping two neighbouring arguments
        /// compiles and silently stores each value in the other field.
        /// </summary>
        public DCJednRej(long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH, 
long? p_IDGMINY, 
long? p_IDOBREBU, 
long? p_IDPOZREJ, 
long? p_RODZJEDNREJ, 
long? p_NRJEDNREJ, 
long? p_LPIS, 
string p_REGON, 
long? p_POWROLN, 
long? p_UTAJNIENIE, 
string p_OPERATOR, 
string p_KW, 
long? p_IDRODZGOSP, 
long? p_IDRODZUPRAWN, 
long? p_IDRODZPOSZALEZ, 
int? p_CZYDEKRET1945, 
int? p_CZYZAMSTRHIP, 
double? p_POWEWID)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH)
        {
            _IDGMINY = p_IDGMINY; 
            _IDOBREBU = p_IDOBREBU; 
            _IDPOZREJ = p_IDPOZREJ; 
            _RODZJEDNREJ = p_RODZJEDNREJ; 
            _NRJEDNREJ = p_NRJEDNREJ; 
            _LPIS = p_LPIS; 
            _REGON = p_REGON; 
            _POWROLN = p_POWROLN; 
            _UTAJNIENIE = p_UTAJNIENIE; 
            _OPERATOR = p_OPERATOR; 
            _KW = p_KW; 
            _IDRODZGOSP = p_IDRODZGOSP; 
            _IDRODZUPRAWN = p_IDRODZUPRAWN; 
            _IDRODZPOSZALEZ = p_IDRODZPOSZALEZ; 
            _CZYDEKRET1945 = p_CZYDEKRET1945; 
            _CZYZAMSTRHIP = p_CZYZAMSTRHIP; 
            _POWEWID = p_POWEWID; 

        }

    }

}
