/*
 * Holds one operation record, OPERACJAID, OPERACJA_NAME, OPERACJA_DESCRIPTION and a MODULID of the
 * same name and Int64? type as in UR_MODULY. It is marked [Serializable] and [DataContract], has
 * parameterless and all-field constructors, and a Clone built on the all-field one.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	/// <summary>
	/// Obiekt operacji uprawnień
	/// </summary>
	[Serializable]
    [DataContract]
    public class UR_OPERACJE : ICloneable
    {
		#region Pola
		/// <summary>
		/// Both ids are Int64?, so either may be null independently of the other.
		/// </summary>
		private Int64? _OPERACJAID;
        private String _OPERACJA_NAME;
        private String _OPERACJA_DESCRIPTION;
        private Int64? _MODULID;
        #endregion

        #region Metody Zbioru

        /// <summary>
        /// Starts with both ids null and both strings empty rather than null.
        /// </summary>
        public UR_OPERACJE()
        {
            _OPERACJAID = default(Int64?);
            _OPERACJA_NAME = String.Empty;
            _OPERACJA_DESCRIPTION = String.Empty;
            _MODULID = default(Int64?);
        }

        /// <summary>
        /// Order is id, name, description, module id. Clone passes fields in this order, and the
        /// two Int64? arguments sit at the ends, so swapping them still compiles.
        /// </summary>
        public UR_OPERACJE(Int64? pOperacjaId, String pOperacjaName, String pOperacjaDescription, Int64? pModulId)
        {
            _OPERACJAID = pOperacjaId;
            _OPERACJA_NAME = pOperacjaName;
            _OPERACJA_DESCRIPTION = pOperacjaDescription;
            _MODULID = pModulId;
        }
		#endregion

		#region Rejony z kodem zserializowanym

		/// <summary>
		/// Properties are plain get/set with no check that MODULID refers to any existing module.
		/// </summary>
		[DataMember]
		public Int64? OPERACJAID { get => _OPERACJAID; set => _OPERACJAID = value; }
		[DataMember]
		public String OPERACJA_NAME { get => _OPERACJA_NAME; set => _OPERACJA_NAME = value; }
		[DataMember]
		public String OPERACJA_DESCRIPTION { get => _OPERACJA_DESCRIPTION; set => _OPERACJA_DESCRIPTION = value; }
		[DataMember]
		public Int64? MODULID { get => _MODULID; set => _MODULID = value; }
		#endregion

		#region Metody Instancji		

        /// <summary>
        /// Returns a new UR_OPERACJE with the same four values, typed as object.
        /// </summary>
        public object Clone()
        {
            return new UR_OPERACJE(_OPERACJAID, _OPERACJA_NAME, _OPERACJA_DESCRIPTION, _MODULID);
        }

        #endregion
    }
}
