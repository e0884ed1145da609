/*
 * Holds a service record with a nullable SERVICEID and NAME, DESCRIPTION and SERVICEURL strings as
 * a data contract. It has parameterless and all-field constructors and a Clone built on the
 * latter.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
    public class UR_SERVICE : ICloneable
    {
		#region Pola
		private Int64? _SERVICEID;
        private String _NAME;
        private String _DESCRIPTION;        
        private String _SERVICEURL;        
        #endregion

        #region Metody Zbioru

        /// <summary>
        /// A new service has a null SERVICEID and three empty strings.
        /// </summary>
        public UR_SERVICE()
        {
            _SERVICEID = default(Int64?);
            _NAME = String.Empty;
            _DESCRIPTION = String.Empty;
            _SERVICEURL = String.Empty;
        }

        /// <summary>
        /// Parameters follow field order and Clone depends on it. SERVICEURL is stored as given,
        /// with no format or null check.
        /// </summary>
        public UR_SERVICE(Int64? pServiceId, String pName, String pDescription, String pServiceUrl)
        {
            _SERVICEID = pServiceId;
            _NAME = pName;
            _DESCRIPTION = pDescription;
            _SERVICEURL = pServiceUrl;
        }
		#endregion
		#region Metody Zbioru
		[DataMember]
		public Int64? SERVICEID { get => _SERVICEID; set => _SERVICEID = value; }
		[DataMember]
		public String NAME { get => _NAME; set => _NAME = value; }
		[DataMember]
		public String DESCRIPTION { get => _DESCRIPTION; set => _DESCRIPTION = value; }
		[DataMember]
		public String SERVICEURL { get => _SERVICEURL; set => _SERVICEURL = value; }
		#endregion

		#region Metody Instancji

		/// <summary>
		/// Copies all four fields into a separate instance typed as object.
		/// </summary>
		public object Clone()
        {
            return new UR_SERVICE(_SERVICEID, _NAME, _DESCRIPTION, _SERVICEURL);
        }

        #endregion
    }
}
