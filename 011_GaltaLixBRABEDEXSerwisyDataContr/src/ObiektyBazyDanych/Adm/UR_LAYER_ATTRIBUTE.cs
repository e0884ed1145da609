/*
 * Holds an attribute record with ATTRIBUTEID, NAME, DESCRIPTION, NAMESPACE and a LAYERID of the
 * same name and Int64? type as in UR_LAYER. It offers a parameterless constructor, an all-field
 * constructor and a Clone built on the latter.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    public class UR_LAYER_ATTRIBUTE : ICloneable
    {
		#region Pola
		private Int64? _ATTRIBUTEID;
        private String _NAME;
        private String _DESCRIPTION;
        private String _NAMESPACE;
        private Int64? _LAYERID;
		#endregion
		/// <summary>
		/// Starts with both ids null and all three strings empty rather than null.
		/// </summary>
		public UR_LAYER_ATTRIBUTE()
        {
            _ATTRIBUTEID = default(Int64?);
            _NAME = String.Empty;
            _DESCRIPTION = String.Empty;
            _NAMESPACE = String.Empty;
            _LAYERID = default(Int64?);
        }

        /// <summary>
        /// Parameters follow field declaration order, which Clone relies on. The three strings are
        /// adjacent, so swapping two of them still compiles.
        /// </summary>
        public UR_LAYER_ATTRIBUTE(Int64? pAttributeId, String pName, String pDescription, String pNamespace, Int64? pLayerId)
        {
            _ATTRIBUTEID = pAttributeId;
            _NAME = pName;
            _DESCRIPTION = pDescription;
            _NAMESPACE = pNamespace;
            _LAYERID = pLayerId;
        }

		[DataMember]
		public Int64? ATTRIBUTEID { get => _ATTRIBUTEID; set => _ATTRIBUTEID = value; }
		[DataMember]
		public String NAME { get => _NAME; set => _NAME = value; }
		[DataMember]
		public String DESCRIPTION { get => _DESCRIPTION; set => _DESCRIPTION = value; }
		[DataMember]
		public String NAMESPACE { get => _NAMESPACE; set => _NAMESPACE = value; }
		[DataMember]
		public Int64? LAYERID { get => _LAYERID; set => _LAYERID = value; }

		/// <summary>
		/// Copies all five fields into a new instance through the all-field constructor; the result
		/// must be cast from object.
		/// </summary>
		public object Clone()
        {
            return new UR_LAYER_ATTRIBUTE(_ATTRIBUTEID, _NAME, _DESCRIPTION, _NAMESPACE, _LAYERID);
        }
    }
}
