/*
 * Holds one record of fifteen values for DataContractSerializer, built on the same pattern as
 * DCRezerwNrJednRej: a private field per value, a [DataMember] property that reads and writes it
 * unchanged, and one constructor that sets them all. Eleven members share name and type with that
 * class, including STATUS as EStatusRezerwacji. In place of its IDJEDNREJREZERW, NRJEDNREJ and
 * RODZJEDNREJ, this class carries IDPUNKTUGRREZERW, IDARKUSZA, NREWPUNKTU and IDRZEDUGR. No member
 * checks or relates values.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class DCRezerwnrPktGr
	{
		private long? _IDGMINY;
		private long? _IDPUNKTUGRREZERW;
		private long? _IDROBOTYGEOD;
		private long? _IDOBREBU;
		private long? _IDARKUSZA;
		private long? _NREWPUNKTU;
		private long? _IDRZEDUGR;
		private long? _IDOPERATORA;
		private DateTime? _DATAREZERW;
		/// <summary>
		/// UWAGI is the only string, and null and empty are kept distinct since nothing normalizes
		/// the value.
		/// </summary>
		private string _UWAGI;
		/// <summary>
		/// _STATUS is the only non-nullable field, so it always carries an EStatusRezerwacji value.
		/// When an instance is deserialized without it, the field stays at the enum's default
		/// because the constructor is not run.
		/// </summary>
		private EStatusRezerwacji _STATUS;
		private DateTime? _DATAUTW;
		private DateTime? _DATAWER;
		private long? _IDTRANS;
		private DateTime? _DATAARCH;


		[DataMember]
		public long? IDGMINY
		{
			get { return _IDGMINY; }
			set { this._IDGMINY = value; }
		}

		[DataMember]
		public long? IDPUNKTUGRREZERW
		{
			get { return _IDPUNKTUGRREZERW; }
			set { this._IDPUNKTUGRREZERW = value; }
		}

		[DataMember]
		public long? IDROBOTYGEOD
		{
			get { return _IDROBOTYGEOD; }
			set { this._IDROBOTYGEOD = value; }
		}

		[DataMember]
		public long? IDOBREBU
		{
			get { return _IDOBREBU; }
			set { this._IDOBREBU = value; }
		}

		[DataMember]
		public long? IDARKUSZA
		{
			get { return _IDARKUSZA; }
			set { this._IDARKUSZA = value; }
		}

		/// <summary>
		/// NREWPUNKTU is a long? like the ids, so it holds whole numbers or null, and nothing here
		/// limits its range.
		/// </summary>
		[DataMember]
		public long? NREWPUNKTU
		{
			get { return _NREWPUNKTU; }
			set { this._NREWPUNKTU = value; }
		}

		[DataMember]
		public long? IDRZEDUGR
		{
			get { return _IDRZEDUGR; }
			set { this._IDRZEDUGR = value; }
		}

		[DataMember]
		public long? IDOPERATORA
		{
			get { return _IDOPERATORA; }
			set { this._IDOPERATORA = value; }
		}

		[DataMember]
		public DateTime? DATAREZERW
		{
			get { return _DATAREZERW; }
			set { this._DATAREZERW = value; }
		}

		[DataMember]
		public string UWAGI
		{
			get { return _UWAGI; }
			set { this._UWAGI = value; }
		}

		[DataMember]
		public EStatusRezerwacji STATUS
		{
			get { return _STATUS; }
			set { this._STATUS = value; }
		}

		[DataMember]
		public DateTime? DATAUTW
		{
			get { return _DATAUTW; }
			set { this._DATAUTW = value; }
		}

		[DataMember]
		public DateTime? DATAWER
		{
			get { return _DATAWER; }
			set { this._DATAWER = value; }
		}

		[DataMember]
		public long? IDTRANS
		{
			get { return _IDTRANS; }
			set { this._IDTRANS = value; }
		}

		[DataMember]
		public DateTime? DATAARCH
		{
			get { return _DATAARCH; }
			set { this._DATAARCH = value; }
		}


		/// <summary>
		/// Assigns every argument to its field in declaration order with no checks. As the only
		/// constructor, it makes callers pass all fifteen values, null for any they do not know; a
		/// swap between neighbouring long? parameters such as p_IDOBREBU and p_IDARKUSZA still
		/// compiles.
		/// </summary>
		public DCRezerwnrPktGr(long? p_IDGMINY, long? p_IDPUNKTUGRREZERW, long? p_IDROBOTYGEOD, long? p_IDOBREBU, long? p_IDARKUSZA, long? p_NREWPUNKTU, long? p_IDRZEDUGR, long? p_IDOPERATORA, DateTime? p_DATAREZERW, string p_UWAGI, EStatusRezerwacji p_STATUS, DateTime? p_DATAUTW, DateTime? p_DATAWER, long? p_IDTRANS, DateTime? p_DATAARCH)
		{
			this._IDGMINY = p_IDGMINY;
			this._IDPUNKTUGRREZERW = p_IDPUNKTUGRREZERW;
			this._IDROBOTYGEOD = p_IDROBOTYGEOD;
			this._IDOBREBU = p_IDOBREBU;
			this._IDARKUSZA = p_IDARKUSZA;
			this._NREWPUNKTU = p_NREWPUNKTU;
			this._IDRZEDUGR = p_IDRZEDUGR;
			this._IDOPERATORA = p_IDOPERATORA;
			this._DATAREZERW = p_DATAREZERW;
			this._UWAGI = p_UWAGI;
			this._STATUS = p_STATUS;
			this._DATAUTW = p_DATAUTW;
			this._DATAWER = p_DATAWER;
			this._IDTRANS = p_IDTRANS;
			this._DATAARCH = p_DATAARCH;
		}
	}
}
