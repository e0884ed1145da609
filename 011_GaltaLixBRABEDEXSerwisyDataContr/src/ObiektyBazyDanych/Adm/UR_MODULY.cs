/*
 * Holds a module record, a nullable MODULID plus MODUL_NAME and MODUL_DESCRIPTION strings. The
 * class is marked both [Serializable] and [DataContract] for use by both serialization mechanisms.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	/// <summary>
	/// Obiekt modułu
	/// </summary>
	[Serializable]
    [DataContract]
    public class UR_MODULY : ICloneable
    {
		#region Pola
		/// <summary>
		/// MODULID is Int64?, so it can be null where the two strings can be empty.
		/// </summary>
		private Int64? _MODULID;
        private String _MODUL_NAME;
        private String _MODUL_DESCRIPTION;
        #endregion

        #region Metody Zbioru

        /// <summary>
        /// A new module has a null MODULID and empty name and description, not null strings.
        /// </summary>
        public UR_MODULY()
        {
            _MODULID = default(Int64?);
            _MODUL_NAME = String.Empty;            
            _MODUL_DESCRIPTION = String.Empty;
        }

        /// <summary>
        /// Argument order is id, name, description, matching the field order that Clone uses.
        /// </summary>
        public UR_MODULY(Int64? pModulId, String pModulName, String pModulDescription)
        {
            _MODULID = pModulId;
            _MODUL_NAME = pModulName;            
            _MODUL_DESCRIPTION = pModulDescription;
        }
		#endregion
		
		[DataMember]
		public Int64? MODULID { get => _MODULID; set => _MODULID = value; }
		[DataMember]
		public String MODUL_NAME { get => _MODUL_NAME; set => _MODUL_NAME = value; }
		[DataMember]
		public String MODUL_DESCRIPTION { get => _MODUL_DESCRIPTION; set => _MODUL_DESCRIPTION = value; }

		#region Metody Instancji		

        /// <summary>
        /// Produces a separate UR_MODULY with the same three values; changing one afterwards does
        /// not affect the other.
        /// </summary>
        public object Clone()
        {
            return new UR_MODULY(_MODULID, _MODUL_NAME, _MODUL_DESCRIPTION);
        }

        #endregion
		
    }
}
