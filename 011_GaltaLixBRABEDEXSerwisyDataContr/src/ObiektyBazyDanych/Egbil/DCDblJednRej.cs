/*
 * A serializable record of six ids built on DcStan, which receives only the status and three
 * dates. Unlike the object records beside it, this class stores IDPOWIATU and IDOBIEKTU itself
 * rather than handing them to the base.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCDblJednRej : DcStan
    {
		#region Pola składowe
		private Nullable<long> _IDPOWIATU;
		private Nullable<long> _IDGMINY;
		private Nullable<long> _IDDBLJEDNREJ;
		private Nullable<long> _IDOBIEKTU;
		private Nullable<long> _IDKLASYOBIEKTOW;
		private Nullable<long> _IDJEDNREJ;
		#endregion Pola składowe

		#region Właściwości DataMember
		[DataMember]
		public Nullable<long> IDPOWIATU { get { return _IDPOWIATU; } set {_IDPOWIATU = value;} }
		[DataMember]
		public Nullable<long> IDGMINY { get { return _IDGMINY; } set {_IDGMINY = value;} }
		[DataMember]
		public Nullable<long> IDDBLJEDNREJ { get { return _IDDBLJEDNREJ; } set {_IDDBLJEDNREJ = value;} }
		[DataMember]
		public Nullable<long> IDOBIEKTU { get { return _IDOBIEKTU; } set {_IDOBIEKTU = value;} }
		[DataMember]
		public Nullable<long> IDKLASYOBIEKTOW { get { return _IDKLASYOBIEKTOW; } set {_IDKLASYOBIEKTOW = value;} }
		[DataMember]
		public Nullable<long> IDJEDNREJ { get { return _IDJEDNREJ; } set {_IDJEDNREJ = value;} }
		#endregion Właściwości DataMember

		#region Konstruktor
		/// <summary>
		/// The parameter order differs from the other records: the six ids come first and the
		/// status and dates come last. All six ids are Nullable&lt;long&gt;, so a misordered id
		/// compiles without error, and calls written for DCAdres cannot be adapted just by shifting
		/// arguments.
		/// </summary>
		public DCDblJednRej(Nullable<long> p_IDPOWIATU, 
					Nullable<long> p_IDGMINY, 
					Nullable<long> p_IDDBLJEDNREJ, 
					Nullable<long> p_IDOBIEKTU, 
					Nullable<long> p_IDKLASYOBIEKTOW, 
					Nullable<long> p_IDJEDNREJ, 
					Nullable<EStatusObiektu> p_STATUS, 
					Nullable<DateTime> p_DTATAUTW, 
					Nullable<DateTime> p_DATAWER, 
					Nullable<DateTime> p_DATAARCH
		)
			: base(p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH) {
			_IDPOWIATU = p_IDPOWIATU;
			_IDGMINY = p_IDGMINY;
			_IDDBLJEDNREJ = p_IDDBLJEDNREJ;
			_IDOBIEKTU = p_IDOBIEKTU;
			_IDKLASYOBIEKTOW = p_IDKLASYOBIEKTOW;
			_IDJEDNREJ = p_IDJEDNREJ;
		}
		#endregion Konstruktor
    }
}
