/*
 * Extends DcObiektGraficzny with twenty more [DataMember] values, each kept in a private field
 * behind a pass-through property, so the contract adds these members to whatever the base
 * contributes. Both constructors call the nine-argument DcObiektGraficzny constructor before
 * touching the derived fields. The parameterless constructor yields an all-null object to be
 * filled by property. The long constructor takes the nine base values followed by the twenty
 * derived ones in field order. No setter validates or relates values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class DCRobotyGeod : DcObiektGraficzny
	{
		/// <summary>
		/// Every field is nullable or a string, so null is the only marker for a missing value.
		/// Empty strings in KERG, POLOZENIE, UWAGI, NR_ZBIORU_DOKUMENTOW or NRZAMOWIENIA stay
		/// distinct from null.
		/// </summary>
		private long? _IDGMINY;
		private string _KERG;
		private string _POLOZENIE;
		private DateTime? _DATAROZP;
		private DateTime? _DATAZAK;
		private long? _IDTRYBUROBGEOD;
		private long? _IDOPERATORA;
		private string _UWAGI;
		private long? _IDZGLASZAJACEGO;
		private long? _IDGRUPYASORTYMENTOWEJ;
		private long? _IDASORTYMENTU;
		private long? _IDTRANS;
		/// <summary>
		/// ROK is a long? rather than a DateTime, so it holds a bare number and is not derived from
		/// any of the date fields.
		/// </summary>
		private long? _ROK;
		private string _NR_ZBIORU_DOKUMENTOW;
		private DateTime? _DATAPRZYJECIADOZASOBU;
		private string _NRZAMOWIENIA;
		private DateTime? _DATAKONTROLI;
		private DateTime? _DATAWPLDOKONTROLI;
		private DateTime? _DATAODDANIADOPOPRAWY;
		private DateTime? _DATAPRZEKDOPRZYJDOZAS;


		[DataMember]
		public long? IDGMINY
		{
			get { return _IDGMINY; }
			set { this._IDGMINY = value; }
		}

		/// <summary>
		/// Stored and returned as given; the class applies no format or length rule to this string.
		/// </summary>
		[DataMember]
		public string KERG
		{
			get { return _KERG; }
			set { this._KERG = value; }
		}

		[DataMember]
		public string POLOZENIE
		{
			get { return _POLOZENIE; }
			set { this._POLOZENIE = value; }
		}

		[DataMember]
		public DateTime? DATAROZP
		{
			get { return _DATAROZP; }
			set { this._DATAROZP = value; }
		}

		[DataMember]
		public DateTime? DATAZAK
		{
			get { return _DATAZAK; }
			set { this._DATAZAK = value; }
		}

		[DataMember]
		public long? IDTRYBUROBGEOD
		{
			get { return _IDTRYBUROBGEOD; }
			set { this._IDTRYBUROBGEOD = value; }
		}

		[DataMember]
		public long? IDOPERATORA
		{
			get { return _IDOPERATORA; }
			set { this._IDOPERATORA = value; }
		}

		[DataMember]
		public string UWAGI
		{
			get { return _UWAGI; }
			set { this._UWAGI = value; }
		}

		[DataMember]
		public long? IDZGLASZAJACEGO
		{
			get { return _IDZGLASZAJACEGO; }
			set { this._IDZGLASZAJACEGO = value; }
		}

		[DataMember]
		public long? IDGRUPYASORTYMENTOWEJ
		{
			get { return _IDGRUPYASORTYMENTOWEJ; }
			set { this._IDGRUPYASORTYMENTOWEJ = value; }
		}

		[DataMember]
		public long? IDASORTYMENTU
		{
			get { return _IDASORTYMENTU; }
			set { this._IDASORTYMENTU = value; }
		}

		[DataMember]
		public long? IDTRANS
		{
			get { return _IDTRANS; }
			set { this._IDTRANS = value; }
		}

		[DataMember]
		public long? ROK
		{
			get { return _ROK; }
			set { this._ROK = value; }
		}

		[DataMember]
		public string NR_ZBIORU_DOKUMENTOW
		{
			get { return _NR_ZBIORU_DOKUMENTOW; }
			set { this._NR_ZBIORU_DOKUMENTOW = value; }
		}

		[DataMember]
		public DateTime? DATAPRZYJECIADOZASOBU
		{
			get { return _DATAPRZYJECIADOZASOBU; }
			set { this._DATAPRZYJECIADOZASOBU = value; }
		}

		[DataMember]
		public string NRZAMOWIENIA
		{
			get { return _NRZAMOWIENIA; }
			set { this._NRZAMOWIENIA = value; }
		}

		[DataMember]
		public DateTime? DATAKONTROLI
		{
			get { return _DATAKONTROLI; }
			set { this._DATAKONTROLI = value; }
		}

		[DataMember]
		public DateTime? DATAWPLDOKONTROLI
		{
			get { return _DATAWPLDOKONTROLI; }
			set { this._DATAWPLDOKONTROLI = value; }
		}

		[DataMember]
		public DateTime? DATAODDANIADOPOPRAWY
		{
			get { return _DATAODDANIADOPOPRAWY; }
			set { this._DATAODDANIADOPOPRAWY = value; }
		}

		[DataMember]
		public DateTime? DATAPRZEKDOPRZYJDOZAS
		{
			get { return _DATAPRZEKDOPRZYJDOZAS; }
			set { this._DATAPRZEKDOPRZYJDOZAS = value; }
		}


		/// <summary>
		/// Passes null for all nine base parameters, including the Geometry and the DcEtykieta
		/// list, then sets each of the twenty derived fields to null. A new instance therefore
		/// carries no values until properties are set.
		/// </summary>
		public DCRobotyGeod() : base(null, null, null, null, null, null, null, null, null)
		{
			this._IDGMINY = null;
			this._KERG = null;
			this._POLOZENIE = null;
			this._DATAROZP = null;
			this._DATAZAK = null;
			this._IDTRYBUROBGEOD = null;
			this._IDOPERATORA = null;
			this._UWAGI = null;
			this._IDZGLASZAJACEGO = null;
			this._IDGRUPYASORTYMENTOWEJ = null;
			this._IDASORTYMENTU = null;
			this._IDTRANS = null;
			this._ROK = null;
			this._NR_ZBIORU_DOKUMENTOW = null;
			this._DATAPRZYJECIADOZASOBU = null;
			this._NRZAMOWIENIA = null;
			this._DATAKONTROLI = null;
			this._DATAWPLDOKONTROLI = null;
			this._DATAODDANIADOPOPRAWY = null;
			this._DATAPRZEKDOPRZYJDOZAS = null;
		}


		/// <summary>
		/// The first nine parameters, p_IDPOWIATU through pEtykiety, go to the base constructor in
		/// the same order and run before the assignments below; the other twenty map one-to-one
		/// onto the derived fields. Callers must keep this order, since many neighbouring
		/// parameters share a type, and a swap such as p_DATAKONTROLI with p_DATAWPLDOKONTROLI
		/// still compiles.
		/// </summary>
		public DCRobotyGeod(long? p_IDPOWIATU, long? p_IDOBIEKTU, long? p_IDINSTANCJI, EStatusObiektu? p_STATUS, DateTime? p_DTATAUTW, DateTime? p_DATAWER, DateTime? p_DATAARCH, Geometry p_Geometry, List<DcEtykieta> pEtykiety, long? p_IDGMINY, string p_KERG, string p_POLOZENIE, DateTime? p_DATAROZP, DateTime? p_DATAZAK, long? p_IDTRYBUROBGEOD, long? p_IDOPERATORA, string p_UWAGI, long? p_IDZGLASZAJACEGO, long? p_IDGRUPYASORTYMENTOWEJ, long? p_IDASORTYMENTU, long? p_IDTRANS, long? p_ROK, string p_NR_ZBIORU_DOKUMENTOW, DateTime? p_DATAPRZYJECIADOZASOBU, string p_NRZAMOWIENIA, DateTime? p_DATAKONTROLI, DateTime? p_DATAWPLDOKONTROLI, DateTime? p_DATAODDANIADOPOPRAWY, DateTime? p_DATAPRZEKDOPRZYJDOZAS) : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry, pEtykiety)
		{
			// Copies without checks, so nulls pass through unchanged and no date is compared with
			// another.
			this._IDGMINY = p_IDGMINY;
			this._KERG = p_KERG;
			this._POLOZENIE = p_POLOZENIE;
			this._DATAROZP = p_DATAROZP;
			this._DATAZAK = p_DATAZAK;
			this._IDTRYBUROBGEOD = p_IDTRYBUROBGEOD;
			this._IDOPERATORA = p_IDOPERATORA;
			this._UWAGI = p_UWAGI;
			this._IDZGLASZAJACEGO = p_IDZGLASZAJACEGO;
			this._IDGRUPYASORTYMENTOWEJ = p_IDGRUPYASORTYMENTOWEJ;
			this._IDASORTYMENTU = p_IDASORTYMENTU;
			this._IDTRANS = p_IDTRANS;
			this._ROK = p_ROK;
			this._NR_ZBIORU_DOKUMENTOW = p_NR_ZBIORU_DOKUMENTOW;
			this._DATAPRZYJECIADOZASOBU = p_DATAPRZYJECIADOZASOBU;
			this._NRZAMOWIENIA = p_NRZAMOWIENIA;
			this._DATAKONTROLI = p_DATAKONTROLI;
			this._DATAWPLDOKONTROLI = p_DATAWPLDOKONTROLI;
			this._DATAODDANIADOPOPRAWY = p_DATAODDANIADOPOPRAWY;
			this._DATAPRZEKDOPRZYJDOZAS = p_DATAPRZEKDOPRZYJDOZAS;
		}
	}
}
