/*
 * A serializable set of four strings using auto-properties. The [DataMember] attributes on the
 * properties make the property names, not the hidden backing fields, the names used on the wire.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Pelrenor.Common.Spatial.Geometry;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.SRP {
	[DataContract]
	public class Ulica{
		[DataMember]
		public String Cecha { get; set; }
		[DataMember]
		public String Kod { get; set; }
		[DataMember]
		public String NazwaPierwsza { get; set; }
		[DataMember]
		public String NazwaDruga { get; set; }
	}
}
