/*
 * Holds a scenario record with SCENARIUSZID, SCENARIUSZ_NAME, SCENARIUSZ_DESCRIPTION and a MODULID
 * of the same name and type as in UR_MODULY. It is a WCF data contract with parameterless and
 * all-field constructors and a Clone that rebuilds it through the all-field constructor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	/// <summary>
	/// Obiekt scenariusza uprawnień
	/// </summary>
	[DataContract]
    public class UR_SCENARIUSZE : ICloneable
    {
		#region Pola
		private Int64? _SCENARIUSZID;
        private String _SCENARIUSZ_NAME;
        private String _SCENARIUSZ_DESCRIPTION;
        private Int64? _MODULID;
        #endregion

        #region Metody Zbioru

        /// <summary>
        /// Starts with both ids null and both strings empty, so a fresh scenario never returns a
        /// null name.
        /// </summary>
        public UR_SCENARIUSZE()
        {
            _SCENARIUSZID = default(Int64?);
            _SCENARIUSZ_NAME = string.Empty;
            _SCENARIUSZ_DESCRIPTION = string.Empty;
            _MODULID = default(Int64?);
        }

        /// <summary>
        /// Order is id, name, description, module id, matching the order Clone passes. The two
        /// strings are adjacent and would silently swap if reordered.
        /// </summary>
        public UR_SCENARIUSZE(Int64? pScenariuszId, String pScenariuszName, String pScenariuszDescription, Int64? pModulId)
        {
            _SCENARIUSZID = pScenariuszId;
            _SCENARIUSZ_NAME = pScenariuszName;
            _SCENARIUSZ_DESCRIPTION = pScenariuszDescription;
            _MODULID = pModulId;
        }
		#endregion

		#region Rejony z kodem zserializowanym
		[DataMember]
		public Int64? SCENARIUSZID { get => _SCENARIUSZID; set => _SCENARIUSZID = value; }
		[DataMember]
		public String SCENARIUSZ_NAME { get => _SCENARIUSZ_NAME; set => _SCENARIUSZ_NAME = value; }
		[DataMember]
		public String SCENARIUSZ_DESCRIPTION { get => _SCENARIUSZ_DESCRIPTION; set => _SCENARIUSZ_DESCRIPTION = value; }
		[DataMember]
		public Int64? MODULID { get => _MODULID; set => _MODULID = value; }
		#endregion

		#region Metody Instancji		

        /// <summary>
        /// Returns a new UR_SCENARIUSZE with the same four values, typed as object. Ids are copied
        /// by value and strings are shared but immutable.
        /// </summary>
        public object Clone()
        {
            return new UR_SCENARIUSZE(_SCENARIUSZID, _SCENARIUSZ_NAME, _SCENARIUSZ_DESCRIPTION, _MODULID);
        }

        #endregion
        
    }
}
