/*
 * Carries one record of nullable fields as a serializable data contract, so absent values travel
 * as null. It has no base class. It sets IDPOWIATU, STATUS and DATAWER itself, where the
 * DcObiektOpisowy-derived classes pass such values to a base constructor. The fifteen-argument
 * constructor fills every field in declaration order. The properties are plain get and set pairs
 * used by callers and by the data contract serializer, which fills them during deserialization
 * without running this constructor.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCMiejscowosc
    {
        #region Pola prywatne
        private Int64? _IDPOWIATU;
        private Int64? _IDMIEJSC;
        private Int64? _IDKRAJU;
        private Int64? _IDWOJEWS;
        private Int64? _IDPOWIATUS;
        private Int64? _IDGMINYS;
        private String _NAZWAMIEJSC;
        private String _POCZTA;
        /// <summary>
        /// Kept as a string, so leading zeros and separator characters are stored exactly as given.
        /// </summary>
        private String _KODPOCZTOWY;
        /// <summary>
        /// Stored as an Int32? and passed through unchanged. Nothing limits it to particular
        /// values.
        /// </summary>
        private Int32? _CZYAKTYWNY;
        private Int64? _IDTRANS;
        /// <summary>
        /// Backing field for the property named EStatusObiektu. Here and in the constructor
        /// parameter the name is STATUS.
        /// </summary>
        private EStatusObiektu? _STATUS;
        private DateTime? _DATAWER;
        private Int64? _IDDZIENNIKAZGLOSZEN;
        private Int64? _IDREKZRODLOWEGO;

        #endregion
        #region Pola publiczne

        [DataMember]
        public Int64? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }
        [DataMember]
        public Int64? IDMIEJSC
        {
            get { return _IDMIEJSC; }
            set { _IDMIEJSC = value; }
        }
        [DataMember]
        public Int64? IDKRAJU
        {
            get { return _IDKRAJU; }
            set { _IDKRAJU = value; }
        }
        [DataMember]
        public Int64? IDWOJEWS
        {
            get { return _IDWOJEWS; }
            set { _IDWOJEWS = value; }
        }
        [DataMember]
        public Int64? IDPOWIATUS
        {
            get { return _IDPOWIATUS; }
            set { _IDPOWIATUS = value; }
        }
        [DataMember]
        public Int64? IDGMINYS
        {
            get { return _IDGMINYS; }
            set { _IDGMINYS = value; }
        }
        [DataMember]
        public String NAZWAMIEJSC
        {
            get { return _NAZWAMIEJSC; }
            set { _NAZWAMIEJSC = value; }
        }
        [DataMember]
        public String POCZTA
        {
            get { return _POCZTA; }
            set { _POCZTA = value; }
        }
        [DataMember]
        public String KODPOCZTOWY
        {
            get { return _KODPOCZTOWY; }
            set { _KODPOCZTOWY = value; }
        }
        [DataMember]
        public Int32? CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }
        [DataMember]
        public Int64? IDTRANS
        {
            get { return _IDTRANS; }
            set { _IDTRANS = value; }
        }
        /// <summary>
        /// The property has the same name as its enum type, so the serialized member is called
        /// EStatusObiektu. DCUlica exposes the same kind of value as STATUS, so code that matches
        /// the two classes by member name has to allow for this.
        /// </summary>
        [DataMember]
        public EStatusObiektu? EStatusObiektu
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }
        [DataMember]
        public DateTime? DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }
        [DataMember]
        public Int64? IDDZIENNIKAZGLOSZEN
        {
            get { return _IDDZIENNIKAZGLOSZEN; }
            set { _IDDZIENNIKAZGLOSZEN = value; }
        }
        [DataMember]
        public Int64? IDREKZRODLOWEGO
        {
            get { return _IDREKZRODLOWEGO; }
            set { _IDREKZRODLOWEGO = value; }
        }

        #endregion
        #region Konstruktory
        /// <summary>
        /// There is no parameterless constructor, so code creating this type directly must supply
        /// all fifteen arguments, passing null for unknown ones. Nothing is validated or defaulted.
        /// </summary>
        public DCMiejscowosc(
            Int64? p_IDPOWIATU,
            Int64? p_IDMIEJSC,
            Int64? p_IDKRAJU,
            Int64? p_IDWOJEWS,
            Int64? p_IDPOWIATUS,
            Int64? p_IDGMINYS,
            String p_NAZWAMIEJSC,
            String p_POCZTA,
            String p_KODPOCZTOWY,
            Int32? p_CZYAKTYWNY,
            Int64? p_IDTRANS,
            EStatusObiektu? p_STATUS,
            DateTime? p_DATAWER,
            Int64? p_IDDZIENNIKAZGLOSZEN,
            Int64? p_IDREKZRODLOWEGO)
        {
            // Each assignment stores its argument as given, null included, so a record can come
            // out with any mix of filled and empty fields.
            _IDPOWIATU = p_IDPOWIATU;
            _IDMIEJSC = p_IDMIEJSC;
            _IDKRAJU = p_IDKRAJU;
            _IDWOJEWS = p_IDWOJEWS;
            _IDPOWIATUS = p_IDPOWIATUS;
            _IDGMINYS = p_IDGMINYS;
            _NAZWAMIEJSC = p_NAZWAMIEJSC;
            _POCZTA = p_POCZTA;
            _KODPOCZTOWY = p_KODPOCZTOWY;
            _CZYAKTYWNY = p_CZYAKTYWNY;
            _IDTRANS = p_IDTRANS;
            _STATUS = p_STATUS;
            _DATAWER = p_DATAWER;
            _IDDZIENNIKAZGLOSZEN = p_IDDZIENNIKAZGLOSZEN;
            _IDREKZRODLOWEGO = p_IDREKZRODLOWEGO;
        }
        #endregion

    }
}
