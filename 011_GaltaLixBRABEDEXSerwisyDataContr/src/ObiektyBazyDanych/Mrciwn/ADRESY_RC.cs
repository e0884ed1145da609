/*
 * Holds one address record as a plain serializable object: nineteen private fields, each read and
 * written through a public property with no checks or side effects. The DataContract and
 * DataMember attributes let the data contract serializer carry every property across a service
 * boundary, using each property name as its element name. Until set, numeric members read as 0,
 * strings as null and dates as DateTime.MinValue, and the same holds for any member absent from
 * incoming data. The class is partial, so a member declared in another part of it joins the
 * contract only if it also carries DataMember.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [System.Runtime.Serialization.DataContract]
    public partial class ADRESY_RC
    {
        /// <summary>
        /// IDPOWIATU here and IDPOWIATUS further down are two separate fields with separate
        /// properties; setting one leaves the other unchanged.
        /// </summary>
        private long _IDPOWIATU;
        private long _IDOBIEKTU_EGBIL;
        private long _IDOBIEKTU_RC;
        private long _TYPADRESU;
        /// <summary>
        /// Every string field in this class starts as null and nothing converts null to an empty
        /// string, so readers of NAZWAWLASNA, NRDOMU, NRLOKALU, KODPOCZTOWY and POCZTA must handle
        /// both.
        /// </summary>
        private string _NAZWAWLASNA;
        private long _IDKRAJU;
        private long _IDWOJEWS;
        private long _IDPOWIATUS;
        private long _IDGMINYS;
        private long _IDMIEJSC;
        private long _IDULICY;
        /// <summary>
        /// House and flat numbers are strings, so any text the caller supplies is kept as is and no
        /// numeric range applies.
        /// </summary>
        private string _NRDOMU;
        private string _NRLOKALU;
        private string _KODPOCZTOWY;
        private string _POCZTA;
        /// <summary>
        /// STATUS is an int here, while BUDYNKIUZBROJ declares it long and TRANSIMPORTU string, so
        /// values moved between these contracts need an explicit conversion.
        /// </summary>
        private int _STATUS;
        /// <summary>
        /// DATAUTW and DATAWER are non-nullable, so a date that was never set reads as
        /// DateTime.MinValue, not null, and callers must test for that value to detect it.
        /// </summary>
        private System.DateTime _DATAUTW;
        private System.DateTime _DATAWER;
        private long _IDINSTANCJI_EGBIL;


        #region Właściwości (Properties)

        /// <summary>
        /// With no Name or Order on any DataMember attribute, the serializer writes members in
        /// alphabetical order of their property names rather than in declaration order, so renaming
        /// a property changes both the element name and its position in the output.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDPOWIATU
        {
            get
            {
                return this._IDPOWIATU;
            }
            set
            {
                // Setters store the value exactly as given; any range check or normalisation has
                // to happen before the call.
                this._IDPOWIATU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOBIEKTU_EGBIL
        {
            get
            {
                return this._IDOBIEKTU_EGBIL;
            }
            set
            {
                this._IDOBIEKTU_EGBIL = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOBIEKTU_RC
        {
            get
            {
                return this._IDOBIEKTU_RC;
            }
            set
            {
                this._IDOBIEKTU_RC = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TYPADRESU
        {
            get
            {
                return this._TYPADRESU;
            }
            set
            {
                this._TYPADRESU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAZWAWLASNA
        {
            get
            {
                return this._NAZWAWLASNA;
            }
            set
            {
                this._NAZWAWLASNA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDKRAJU
        {
            get
            {
                return this._IDKRAJU;
            }
            set
            {
                this._IDKRAJU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDWOJEWS
        {
            get
            {
                return this._IDWOJEWS;
            }
            set
            {
                this._IDWOJEWS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDPOWIATUS
        {
            get
            {
                return this._IDPOWIATUS;
            }
            set
            {
                this._IDPOWIATUS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDGMINYS
        {
            get
            {
                return this._IDGMINYS;
            }
            set
            {
                this._IDGMINYS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDMIEJSC
        {
            get
            {
                return this._IDMIEJSC;
            }
            set
            {
                this._IDMIEJSC = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDULICY
        {
            get
            {
                return this._IDULICY;
            }
            set
            {
                this._IDULICY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NRDOMU
        {
            get
            {
                return this._NRDOMU;
            }
            set
            {
                this._NRDOMU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NRLOKALU
        {
            get
            {
                return this._NRLOKALU;
            }
            set
            {
                this._NRLOKALU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KODPOCZTOWY
        {
            get
            {
                return this._KODPOCZTOWY;
            }
            set
            {
                this._KODPOCZTOWY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POCZTA
        {
            get
            {
                return this._POCZTA;
            }
            set
            {
                this._POCZTA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int STATUS
        {
            get
            {
                return this._STATUS;
            }
            set
            {
                this._STATUS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAUTW
        {
            get
            {
                return this._DATAUTW;
            }
            set
            {
                this._DATAUTW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAWER
        {
            get
            {
                return this._DATAWER;
            }
            set
            {
                this._DATAWER = value;
            }
        }

        /// <summary>
        /// Declared last, but the alphabetical ordering writes IDINSTANCJI_EGBIL between IDGMINYS
        /// and IDKRAJU.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDINSTANCJI_EGBIL
        {
            get
            {
                return this._IDINSTANCJI_EGBIL;
            }
            set
            {
                this._IDINSTANCJI_EGBIL = value;
            }
        }
        #endregion

    }
}
