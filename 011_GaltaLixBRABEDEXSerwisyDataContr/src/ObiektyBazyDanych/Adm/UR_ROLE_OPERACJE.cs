/*
 * Links a ROLEID to an OPERACJAID under its own ROLEOPERACJEID key as a data contract of three
 * Int64? properties. It has parameterless and all-field constructors and a Clone built on the
 * latter.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
    public class UR_ROLE_OPERACJE : ICloneable
    {
		#region Pola
		private Int64? _ROLEOPERACJEID;
        private Int64? _ROLEID;
        private Int64? _OPERACJAID;
        #endregion

        #region Metody Zbioru
        /// <summary>
        /// A new link starts with all three ids null.
        /// </summary>
        public UR_ROLE_OPERACJE()
        {
            _ROLEOPERACJEID = default(Int64?);
            _ROLEID = default(Int64?);
            _OPERACJAID = default(Int64?);
        }
        /// <summary>
        /// Argument order is link id, role id, operation id. All three are Int64?, so passing them
        /// in the wrong order compiles and stores the values in the wrong fields.
        /// </summary>
        public UR_ROLE_OPERACJE(Int64? idOperacjiRoli, Int64? idRoli, Int64? idOperacji)
        {
            _ROLEOPERACJEID = idOperacjiRoli;
            _ROLEID = idRoli;
            _OPERACJAID = idOperacji;
        }
		#endregion
		#region Metody Zbioru
		[DataMember]
		public Int64? ROLEOPERACJEID { get => _ROLEOPERACJEID; set => _ROLEOPERACJEID = value; }
		[DataMember]
		public Int64? ROLEID { get => _ROLEID; set => _ROLEID = value; }
		[DataMember]
		public Int64? OPERACJAID { get => _OPERACJAID; set => _OPERACJAID = value; }
		#endregion

		#region Metody Instancji        
		/// <summary>
		/// Copies the three ids into a new instance typed as object.
		/// </summary>
		public object Clone()
        {
            return new UR_ROLE_OPERACJE(_ROLEOPERACJEID, _ROLEID, _OPERACJAID);
        }

        #endregion
    }
}
