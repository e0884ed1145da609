/*
 * Carries one share record as a serializable data contract derived from DcObiektOpisowy. It
 * parallels DCUdzialWls but has an IDRODZWLD field and an extra DATAUPLWLD date. The constructor
 * takes the local values first, then the seven shared values it forwards to the base constructor,
 * which runs before the local assignments. The share appears as text in UDZIAL and as the numbers
 * UDZIALPROCENT, UDZIALLICZ and UDZIALMIAN, each stored as given.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCUdzialWld : DcObiektOpisowy
    {
        #region Pola prywatne
        private Int64? _IDGMINY;
        private Int64? _IDPODMIOTUEW;
        private Int64? _IDJEDNREJ;
        private Int64? _IDOBREBU;
        private Int64? _IDRODZWLD;
        private String _UDZIAL;
        /// <summary>
        /// Int64?, so a percentage is held only as a whole number. No range is enforced.
        /// </summary>
        private Int64? _UDZIALPROCENT;
        /// <summary>
        /// The only date field declared here. The creation, version and archive dates in the
        /// constructor go to the base class.
        /// </summary>
        private DateTime? _DATAUPLWLD;
        private Int64? _UDZIALLICZ;
        private Int64? _UDZIALMIAN;
        #endregion

        #region Pola publiczne

        [DataMember]
        public Int64? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }
        [DataMember]
        public Int64? IDPODMIOTUEW
        {
            get { return _IDPODMIOTUEW; }
            set { _IDPODMIOTUEW = value; }
        }
        [DataMember]
        public Int64? IDJEDNREJ
        {
            get { return _IDJEDNREJ; }
            set { _IDJEDNREJ = value; }
        }
        [DataMember]
        public Int64? IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }
        [DataMember]
        public Int64? IDRODZWLD
        {
            get { return _IDRODZWLD; }
            set { _IDRODZWLD = value; }
        }
        [DataMember]
        public String UDZIAL
        {
            get { return _UDZIAL; }
            set { _UDZIAL = value; }
        }
        [DataMember]
        public Int64? UDZIALPROCENT
        {
            get { return _UDZIALPROCENT; }
            set { _UDZIALPROCENT = value; }
        }
        [DataMember]
        public DateTime? DATAUPLWLD
        {
            get { return _DATAUPLWLD; }
            set { _DATAUPLWLD = value; }
        }
        [DataMember]
        public Int64? UDZIALLICZ
        {
            get { return _UDZIALLICZ; }
            set { _UDZIALLICZ = value; }
        }
        [DataMember]
        public Int64? UDZIALMIAN
        {
            get { return _UDZIALMIAN; }
            set { _UDZIALMIAN = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// System.Nullable&lt;Int64&gt; is the same type as Int64?, so the two spellings in this
        /// list are interchangeable. The order differs from DCUdzialDzierz: here IDPODMIOTUEW comes
        /// second and IDOBREBU fourth, so a call copied between the two classes reorders values
        /// without a compile error.
        /// </summary>
        public DCUdzialWld(
            System.Nullable<Int64> p_IDGMINY,
            System.Nullable<Int64> p_IDPODMIOTUEW,
            System.Nullable<Int64> p_IDJEDNREJ,
            System.Nullable<Int64> p_IDOBREBU,
            System.Nullable<Int64> p_IDRODZWLD,
            String p_UDZIAL,
            System.Nullable<Int64> p_UDZIALPROCENT,
            System.Nullable<System.DateTime> p_DATAUPLWLD,
            System.Nullable<Int64> p_IDGRUPYREJ,
            System.Nullable<Int64> p_UDZIALLICZ,
            System.Nullable<Int64> p_UDZIALMIAN,
            Int64? p_IDPOWIATU,
            Int64? p_IDOBIEKTU,
            Int64? p_IDINSTANCJI,
            EStatusObiektu? p_STATUS,
            DateTime? p_DTATAUTW,
            DateTime? p_DATAWER,
            DateTime? p_DATAARCH) :
            base(
            p_IDPOWIATU,
            p_IDOBIEKTU,
            p_IDINSTANCJI,
            p_STATUS,
            p_DTATAUTW,
            p_DATAWER,
            p_DATAARCH)
        {
            // Each assignment stores its argument as given, null included.
            _IDGMINY = p_IDGMINY;
            _IDPODMIOTUEW = p_IDPODMIOTUEW;
            _IDJEDNREJ = p_IDJEDNREJ;
            _IDOBREBU = p_IDOBREBU;
            _IDRODZWLD = p_IDRODZWLD;
            _UDZIAL = p_UDZIAL;
            _UDZIALPROCENT = p_UDZIALPROCENT;
            _DATAUPLWLD = p_DATAUPLWLD;
            _UDZIALLICZ = p_UDZIALLICZ;
            _UDZIALMIAN = p_UDZIALMIAN;
        }

        #endregion
    }
}
