/*
 * Holds one flat record of eighteen serializable values, each a string or a nullable number, and
 * lets it be copied through Clone. The constructor takes every value in a fixed parameter order
 * that differs from the order in which the fields are declared. Clone feeds the current fields
 * back through that same constructor, so the copy shares no mutable state with the original.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    [DataContract]
    public class ELEMENTY_ADRESOW : ICloneable
    {
        private string _NAZWATABELIOBIEKTU;
        [DataMember]
        public string NAZWATABELIOBIEKTU
        {
            get { return _NAZWATABELIOBIEKTU; }
            set { _NAZWATABELIOBIEKTU = value; }
        }

        private string _NAZWADZIELNICY;
        [DataMember]
        public string NAZWADZIELNICY
        {
            get { return _NAZWADZIELNICY; }
            set { _NAZWADZIELNICY = value; }
        }
        private string _NAZWA_PELNA_ULICY;
        [DataMember]
        public string NAZWA_PELNA_ULICY
        {
            get { return _NAZWA_PELNA_ULICY; }
            set { _NAZWA_PELNA_ULICY = value; }
        }
        private string _NAZWA_SKROCONA;
        [DataMember]
        public string NAZWA_SKROCONA
        {
            get { return _NAZWA_SKROCONA; }
            set { _NAZWA_SKROCONA = value; }
        }

        private long? _IDOBIEKTU;
        [DataMember]
        public long? IDOBIEKTU
        {
          get { return _IDOBIEKTU; }
          set { _IDOBIEKTU = value; }
        }

        private string _NRDOMU;
        [DataMember]
        public string NRDOMU
        {
            get { return _NRDOMU; }
            set { _NRDOMU = value; }
        }

        /// <summary>
        /// Single precision keeps only about seven significant digits. Near 123456, neighbouring
        /// values are 0.0078125 apart, so 123456.78 is held as 123456.78125.
        /// </summary>
        private float? _X;
        [DataMember]
        public float? X
        {
            get { return _X; }
            set { _X = value; }
        }

        private float? _Y;
        [DataMember]
        public float? Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        private Int64? _CZY_DANE_EGBIL;
        [DataMember]
        public Int64? CZY_DANE_EGBIL
        {
          get { return _CZY_DANE_EGBIL; }
          set { _CZY_DANE_EGBIL = value; }
        }

        private long? _STATUS;
        [DataMember]
        public long? STATUS
        {
          get { return _STATUS; }
          set { _STATUS = value; }
        }

        private Int64? _USERID;
        [DataMember]
        public Int64? USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }

        private string _USERNAME;
        [DataMember]
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        /// <summary>
        /// DATAWER, DATAARCH and DATAWERELEMENTU are plain strings here. This class does no parsing
        /// or format check, so whatever text is set is kept unchanged.
        /// </summary>
        private string _DATAWER;
        [DataMember]
        public string DATAWER
        {
          get { return _DATAWER; }
          set { _DATAWER = value; }
        }

        private string _DATAARCH;
        [DataMember]
        public string DATAARCH
        {
          get { return _DATAARCH; }
          set { _DATAARCH = value; }
        }

        private long? _IDGMINY;
        [DataMember]
        public long? IDGMINY
        {
          get { return _IDGMINY; }
          set { _IDGMINY = value; }
        }

        private long? _IDELEMENTU;
        [DataMember]
        public long? IDELEMENTU
        {
          get { return _IDELEMENTU; }
          set { _IDELEMENTU = value; }
        }

        private string _DATAWERELEMENTU;
        [DataMember]
        public string DATAWERELEMENTU
        {
          get { return _DATAWERELEMENTU; }
          set { _DATAWERELEMENTU = value; }
        }

        private string _STATUSADRESU;
        [DataMember]
        public string STATUSADRESU
        {
          get { return _STATUSADRESU; }
          set { _STATUSADRESU = value; }
        }

        /// <summary>
        /// There is no parameterless constructor, but DataContractSerializer creates instances
        /// without running any constructor, so deserialization still fills the fields. Adding a
        /// field means adding a parameter here, an assignment below, and an argument at the same
        /// position in Clone.
        /// </summary>
        public ELEMENTY_ADRESOW(string p_NAZWATABELIOBIEKTU, string p_NAZWADZIELNICY, string p_NAZWA_PELNA_ULICY, string p_NAZWA_SKROCONA, string p_NRDOMU, long? p_IDGMINY, float? p_X, float? p_Y, long? p_CZY_DANE_EGBIL, long? p_USERID, string p_USERNAME, string p_DATAWER, string p_DATAARCH, long? p_IDOBIEKTU, long? p_STATUS, long? p_IDELEMENTU, string p_DATAWERELEMENTU, string p_STATUSADRESU)
        {
            _NAZWATABELIOBIEKTU = p_NAZWATABELIOBIEKTU;
            _NAZWADZIELNICY = p_NAZWADZIELNICY;
            _NAZWA_PELNA_ULICY = p_NAZWA_PELNA_ULICY;
            _NAZWA_SKROCONA = p_NAZWA_SKROCONA;
            _NRDOMU = p_NRDOMU;
            // p_IDGMINY is the sixth parameter, although its field is declared near the end. The
            // assignments go by name, so this mismatch only matters to callers that pass arguments
            // by position.
            _IDGMINY = p_IDGMINY;
            _X = p_X;
            _Y = p_Y;
            _CZY_DANE_EGBIL = p_CZY_DANE_EGBIL;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _DATAWER = p_DATAWER;
            _DATAARCH = p_DATAARCH;
            _IDOBIEKTU = p_IDOBIEKTU;
            _STATUS = p_STATUS;
            _IDELEMENTU = p_IDELEMENTU;
            _DATAWERELEMENTU = p_DATAWERELEMENTU;
            _STATUSADRESU = p_STATUSADRESU;
        }

        /// <summary>
        /// Returns Object, so callers must cast the result back to ELEMENTY_ADRESOW. Neighbouring
        /// parameters of the same type, such as the four leading strings or IDOBIEKTU, STATUS and
        /// IDELEMENTU, would still compile if swapped. This argument list therefore has to stay in
        /// step with the constructor by position.
        /// </summary>
        public Object Clone()
        {
            return new ELEMENTY_ADRESOW(_NAZWATABELIOBIEKTU, _NAZWADZIELNICY, _NAZWA_PELNA_ULICY, _NAZWA_SKROCONA, _NRDOMU, _IDGMINY, _X, _Y, _CZY_DANE_EGBIL, _USERID, _USERNAME, _DATAWER, _DATAARCH, _IDOBIEKTU, _STATUS, _IDELEMENTU, _DATAWERELEMENTU, _STATUSADRESU);
        }
    }
}
