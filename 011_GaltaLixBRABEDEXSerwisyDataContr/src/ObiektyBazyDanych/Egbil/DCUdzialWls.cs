/*
 * Carries one share record as a serializable data contract derived from DcObiektOpisowy. It
 * matches DCUdzialWld field for field, except that it has IDRODZWLS in place of IDRODZWLD and has
 * no DATAUPLWLD date. The constructor stores the local values and passes the final seven arguments
 * unchanged to the base constructor. Nothing here computes or validates a value, so the text form
 * UDZIAL and the numeric forms UDZIALPROCENT, UDZIALLICZ and UDZIALMIAN stay independent.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCUdzialWls : DcObiektOpisowy
    {
        #region Pola prywatne
        private Int64? _IDGMINY;
        private Int64? _IDPODMIOTUEW;
        private Int64? _IDJEDNREJ;
        private Int64? _IDOBREBU;
        /// <summary>
        /// Counterpart of IDRODZWLD in DCUdzialWld and of IDRODZDZIERZ in DCUdzialDzierz.
        /// </summary>
        private Int64? _IDRODZWLS;
        private String _UDZIAL;
        private Int64? _UDZIALPROCENT;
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
        public Int64? IDRODZWLS
        {
            get { return _IDRODZWLS; }
            set { _IDRODZWLS = value; }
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
        /// The local arguments match DCUdzialWld position by position, except that there is no date
        /// after p_UDZIALPROCENT. A call copied from that class must drop that one argument, or
        /// every later value shifts.
        /// </summary>
        public DCUdzialWls(
            System.Nullable<Int64> p_IDGMINY,
            System.Nullable<Int64> p_IDPODMIOTUEW,
            System.Nullable<Int64> p_IDJEDNREJ,
            System.Nullable<Int64> p_IDOBREBU,
            System.Nullable<Int64> p_IDRODZWLS,
            String p_UDZIAL,
            System.Nullable<Int64> p_UDZIALPROCENT,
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
            // Assignments follow field declaration order, and each stores its argument as given,
            // null included.
            _IDGMINY = p_IDGMINY;
            _IDPODMIOTUEW = p_IDPODMIOTUEW;
            _IDJEDNREJ = p_IDJEDNREJ;
            _IDOBREBU = p_IDOBREBU;
            _IDRODZWLS = p_IDRODZWLS;
            _UDZIAL = p_UDZIAL;
            _UDZIALPROCENT = p_UDZIALPROCENT;
            _UDZIALLICZ = p_UDZIALLICZ;
            _UDZIALMIAN = p_UDZIALMIAN;

        }
        #endregion
    }
}
