/*
 * Holds a layer record with a nullable LAYERID and three strings, NAME, DESCRIPTION and NAMESPACE,
 * as a WCF data contract, with plain get/set properties and a Clone that rebuilds it through the
 * four-argument constructor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	/// <summary>
	/// Obiekt warstwy uprawnień
	/// </summary>
	[DataContract]
    public class UR_LAYER : ICloneable
    {
		#region Pola
		private Int64? _LAYERID;
        private String _NAME;
        private String _DESCRIPTION;
        private String _NAMESPACE;       
		#endregion
		#region Metody Zbioru
		[DataMember]
		public Int64? LAYERID { get => _LAYERID; set => _LAYERID = value; }
		[DataMember]
		public String NAME { get => _NAME; set => _NAME = value; }
		[DataMember]
		public String DESCRIPTION { get => _DESCRIPTION; set => _DESCRIPTION = value; }
		[DataMember]
		public String NAMESPACE { get => _NAMESPACE; set => _NAMESPACE = value; }

		/// <summary>
		/// A fresh layer gets a null LAYERID and empty strings rather than null ones, so reading
		/// NAME from a new object yields "" and not null.
		/// </summary>
		public UR_LAYER()
        {
            _LAYERID = default(Int64?);
            _NAME = String.Empty;
            _NAMESPACE = String.Empty;
            _DESCRIPTION = String.Empty;            
        }

        /// <summary>
        /// Takes the namespace before the description, unlike the field order. Clone passes its
        /// arguments in this same order, and both are strings, so a mismatch would compile
        /// silently.
        /// </summary>
        public UR_LAYER(Int64? pLayerId, String pName, String pNameSpace, String pDescription)        
        {
            _LAYERID = pLayerId;
            _NAME = pName;
            _NAMESPACE = pNameSpace;
            _DESCRIPTION = pDescription;            
        }
        #endregion

        #region Metody Instancji                
        /// <summary>
        /// Returns an independent copy typed as object. The strings are shared but immutable, and
        /// LAYERID is copied by value.
        /// </summary>
        public object Clone()
        {
            return new UR_LAYER(_LAYERID, _NAME, _NAMESPACE, _DESCRIPTION);
        }

        #endregion
    }
}
