/*
 * A serializable address record that adds twelve address values to the descriptive-object base
 * DcObiektOpisowy and is exchanged as a WCF data contract. The constructor passes the seven shared
 * identity, status and date values to the base, then stores the twelve address values. From then
 * on each value is read and written through its [DataMember] property, which is also what the
 * serializer uses.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// No DataMember sets an Order, so DataContractSerializer writes this type's members after
    /// those of its data-contract bases, in alphabetical order of property name. Renaming a
    /// property therefore changes both its element name and its position on the wire.
    /// </summary>
    [DataContract]
    public class DCAdres : DcObiektOpisowy
    {
		#region Pola składowe
		/// <summary>
		/// The backing fields carry no DataMember attribute, so the serializer reaches them only
		/// through the public properties below.
		/// </summary>
		private Nullable<long> _TYPADRESU;
		private string _NAZWAWLASNA;
		private Nullable<long> _IDKRAJU;
		private Nullable<long> _IDWOJEWS;
		private Nullable<long> _IDPOWIATUS;
		private Nullable<long> _IDGMINYS;
		private Nullable<long> _IDMIEJSC;
		private Nullable<long> _IDULICY;
		private string _NRDOMU;
		private string _NRLOKALU;
		private string _KODPOCZTOWY;
		private string _POCZTA;
		#endregion Pola składowe

		#region Właściwości DataMember
		[DataMember]
		public Nullable<long> TYPADRESU { get { return _TYPADRESU; } set {_TYPADRESU = value;} }
		[DataMember]
		public string NAZWAWLASNA { get { return _NAZWAWLASNA; } set {_NAZWAWLASNA = value;} }
		[DataMember]
		public Nullable<long> IDKRAJU { get { return _IDKRAJU; } set {_IDKRAJU = value;} }
		[DataMember]
		public Nullable<long> IDWOJEWS { get { return _IDWOJEWS; } set {_IDWOJEWS = value;} }
		[DataMember]
		public Nullable<long> IDPOWIATUS { get { return _IDPOWIATUS; } set {_IDPOWIATUS = value;} }
		[DataMember]
		public Nullable<long> IDGMINYS { get { return _IDGMINYS; } set {_IDGMINYS = value;} }
		[DataMember]
		public Nullable<long> IDMIEJSC { get { return _IDMIEJSC; } set {_IDMIEJSC = value;} }
		[DataMember]
		public Nullable<long> IDULICY { get { return _IDULICY; } set {_IDULICY = value;} }
		[DataMember]
		public string NRDOMU { get { return _NRDOMU; } set {_NRDOMU = value;} }
		[DataMember]
		public string NRLOKALU { get { return _NRLOKALU; } set {_NRLOKALU = value;} }
		[DataMember]
		public string KODPOCZTOWY { get { return _KODPOCZTOWY; } set {_KODPOCZTOWY = value;} }
		[DataMember]
		public string POCZTA { get { return _POCZTA; } set {_POCZTA = value;} }
		#endregion Właściwości DataMember

		#region Konstruktor
		/// <summary>
		/// The serializer does not call this constructor when it deserializes, so these assignments
		/// apply only to objects built in code. A received instance gets its values through the
		/// property setters instead.
		/// </summary>
		public DCAdres(	Nullable<long> p_IDPOWIATU, 
					Nullable<long> p_IDOBIEKTU, 
					Nullable<long> p_IDINSTANCJI, 
					Nullable<EStatusObiektu> p_STATUS, 
					Nullable<DateTime> p_DTATAUTW, 
					Nullable<DateTime> p_DATAWER, 
					Nullable<DateTime> p_DATAARCH,
					Nullable<long> p_TYPADRESU, 
					string p_NAZWAWLASNA, 
					Nullable<long> p_IDKRAJU, 
					Nullable<long> p_IDWOJEWS, 
					Nullable<long> p_IDPOWIATUS, 
					Nullable<long> p_IDGMINYS, 
					Nullable<long> p_IDMIEJSC, 
					Nullable<long> p_IDULICY, 
					string p_NRDOMU, 
					string p_NRLOKALU, 
					string p_KODPOCZTOWY, 
					string p_POCZTA
		) 
			: base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH) {
			_TYPADRESU = p_TYPADRESU;
			_NAZWAWLASNA = p_NAZWAWLASNA;
			_IDKRAJU = p_IDKRAJU;
			_IDWOJEWS = p_IDWOJEWS;
			_IDPOWIATUS = p_IDPOWIATUS;
			_IDGMINYS = p_IDGMINYS;
			_IDMIEJSC = p_IDMIEJSC;
			_IDULICY = p_IDULICY;
			_NRDOMU = p_NRDOMU;
			_NRLOKALU = p_NRLOKALU;
			_KODPOCZTOWY = p_KODPOCZTOWY;
			_POCZTA = p_POCZTA;
		}
		#endregion Konstruktor
    }
}
