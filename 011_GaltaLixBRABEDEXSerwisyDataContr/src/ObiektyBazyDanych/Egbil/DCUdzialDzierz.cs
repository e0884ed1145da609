/*
 * Carries one share record as a serializable data contract built on DcObiektOpisowy. The
 * constructor takes ten values of its own, then seven that it forwards unchanged to the base
 * constructor, which runs before the local fields are set. The share is kept in four independent
 * forms: text in UDZIAL, and the numbers UDZIALPROCENT, UDZIALLICZ and UDZIALMIAN. No code here
 * derives one form from another or checks that they agree.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCUdzialDzierz : DcObiektOpisowy
    {
        #region Pola prywatne
        private Int64? _IDGMINY;
        private Int64? _IDOBREBU;
        private Int64? _IDDZIERZ;
        private Int64? _IDJEDNREJ;
        private Int64? _IDPODMIOTUEW;
        private Int64? _IDRODZDZIERZ;
        /// <summary>
        /// Free-form text. Nothing parses it into the numeric share fields, so setting only UDZIAL
        /// leaves those fields as they were.
        /// </summary>
        private String _UDZIAL;
        private Int64? _UDZIALPROCENT;
        private Int64? _UDZIALLICZ;
        /// <summary>
        /// Stored as given, including zero or null. No check ties it to UDZIALLICZ.
        /// </summary>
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
        public Int64? IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }
        [DataMember]
        public Int64? IDDZIERZ
        {
            get { return _IDDZIERZ; }
            set { _IDDZIERZ = value; }
        }
        [DataMember]
        public Int64? IDJEDNREJ
        {
            get { return _IDJEDNREJ; }
            set { _IDJEDNREJ = value; }
        }
        [DataMember]
        public Int64? IDPODMIOTUEW
        {
            get { return _IDPODMIOTUEW; }
            set { _IDPODMIOTUEW = value; }
        }
        [DataMember]
        public Int64? IDRODZDZIERZ
        {
            get { return _IDRODZDZIERZ; }
            set { _IDRODZDZIERZ = value; }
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
        /// The first ten arguments fill this class. The last seven, from p_IDPOWIATU onward, go to
        /// DcObiektOpisowy in the same order. Most are Int64?, so a shifted argument still
        /// compiles.
        /// </summary>
        public DCUdzialDzierz(
            Int64? p_IDGMINY,
            Int64? p_IDOBREBU,
            Int64? p_IDDZIERZ,
            Int64? p_IDJEDNREJ,
            Int64? p_IDPODMIOTUEW,
            Int64? p_IDRODZDZIERZ,
            String p_UDZIAL,
            Int64? p_UDZIALPROCENT,
            Int64? p_UDZIALLICZ,
            Int64? p_UDZIALMIAN,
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
            // Assignments follow field declaration order, and each value is stored without
            // conversion.
            _IDGMINY = p_IDGMINY;
            _IDOBREBU = p_IDOBREBU;
            _IDDZIERZ = p_IDDZIERZ;
            _IDJEDNREJ = p_IDJEDNREJ;
            _IDPODMIOTUEW = p_IDPODMIOTUEW;
            _IDRODZDZIERZ = p_IDRODZDZIERZ;
            _UDZIAL = p_UDZIAL;
            _UDZIALPROCENT = p_UDZIALPROCENT;
            _UDZIALLICZ = p_UDZIALLICZ;
            _UDZIALMIAN = p_UDZIALMIAN;
        }
        #endregion
    }
}
