/*
 * Holds one row of a dictionary of land-use class designations for WCF transfer. Unlike the
 * graphic contracts, it has no base class and no geometry. Nine independent fields are filled by
 * the constructor and exposed through [DataMember] properties. No field is checked, and no
 * relation between fields is enforced here.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCSlownikOznKlasoUzytkow
    {
        private Nullable<long> _IDOZNKLASOUZYT;

        [DataMember]
        public Nullable<long> IDOZNKLASOUZYT
        {
            get { return _IDOZNKLASOUZYT; }
            set { _IDOZNKLASOUZYT = value; }
        }

        private string _OZNKLASOUZYT;

        [DataMember]
        public string OZNKLASOUZYT
        {
            get { return _OZNKLASOUZYT; }
            set { _OZNKLASOUZYT = value; }
        }

        private string _NAZWAKLASOUZYT;

        [DataMember]
        public string NAZWAKLASOUZYT
        {
            get { return _NAZWAKLASOUZYT; }
            set { _NAZWAKLASOUZYT = value; }
        }

        private Nullable<long> _IDRODZKLASOUZYT;

        [DataMember]
        public Nullable<long> IDRODZKLASOUZYT
        {
            get { return _IDRODZKLASOUZYT; }
            set { _IDRODZKLASOUZYT = value; }
        }

        /// <summary>
        /// Nullable&lt;long&gt; with no ordering or uniqueness applied in this class. Any sorting
        /// by priority has to happen wherever these objects are consumed.
        /// </summary>
        private Nullable<long> _PRIORYTET;

        [DataMember]
        public Nullable<long> PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }

        /// <summary>
        /// This field and the next two are free strings. Their content and length are not checked
        /// here, so null, empty and duplicate values are all kept.
        /// </summary>
        private string _G5OFU;

        [DataMember]
        public string G5OFU
        {
            get { return _G5OFU; }
            set { _G5OFU = value; }
        }

        private string _G5OZU;

        [DataMember]
        public string G5OZU
        {
            get { return _G5OZU; }
            set { _G5OZU = value; }
        }

        private string _G5OZK;

        [DataMember]
        public string G5OZK
        {
            get { return _G5OZK; }
            set { _G5OZK = value; }
        }

        /// <summary>
        /// Declared as Nullable&lt;int&gt;, not bool, so any integer is accepted. Null stays
        /// distinct from 0, and code testing it must handle all three cases.
        /// </summary>
        private Nullable<int> _CZYAKTYWNY;

        [DataMember]
        public Nullable<int> CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }

        /// <summary>
        /// There is no parameterless constructor. DataContractSerializer does not run constructors
        /// when it deserializes, so a received object's fields come only from the message, and a
        /// member missing from the message is left at its default (null).
        /// </summary>
        public DCSlownikOznKlasoUzytkow(
            Nullable<long> p_IDOZNKLASOUZYT,
            string p_OZNKLASOUZYT,
            string p_NAZWAKLASOUZYT,
            Nullable<long> p_IDRODZKLASOUZYT,
            Nullable<long> p_PRIORYTET,
            string p_G5OFU,
            string p_G5OZU,
            string p_G5OZK,
            Nullable<int> p_CZYAKTYWNY )
        {
            // Nine direct assignments, in the same order as the parameters.
            _IDOZNKLASOUZYT = p_IDOZNKLASOUZYT;
            _OZNKLASOUZYT = p_OZNKLASOUZYT;
            _NAZWAKLASOUZYT = p_NAZWAKLASOUZYT;
            _IDRODZKLASOUZYT = p_IDRODZKLASOUZYT;
            _PRIORYTET = p_PRIORYTET;
            _G5OFU = p_G5OFU;
            _G5OZU = p_G5OZU;
            _G5OZK = p_G5OZK;
            _CZYAKTYWNY = p_CZYAKTYWNY;
        }
    }
}
