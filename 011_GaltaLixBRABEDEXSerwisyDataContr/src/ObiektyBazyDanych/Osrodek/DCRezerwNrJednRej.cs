/*
 * Holds one record of fourteen values for DataContractSerializer. Each value sits in a private
 * field and is exposed through a [DataMember] property, and those properties are what the
 * serializer reads and writes. The property getters and setters pass values through unchanged, and
 * the single constructor sets every field at once in declaration order. No member validates a
 * value or relates it to another.
 */
using System;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class DCRezerwNrJednRej
	{
		private long? _IDGMINY;
		private long? _IDJEDNREJREZERW;
		private long? _IDROBOTYGEOD;
		private long? _IDOBREBU;
		private long? _NRJEDNREJ;
		/// <summary>
		/// _RODZJEDNREJ and _STATUS are the only non-nullable fields, so they always hold some
		/// ERodzJednRej or EStatusRezerwacji value. The serializer does not run the constructor, so
		/// an instance deserialized without them keeps each enum's default.
		/// </summary>
		private ERodzJednRej _RODZJEDNREJ;
		private long? _IDOPERATORA;
		private DateTime? _DATAREZERW;
		/// <summary>
		/// UWAGI is the only reference-typed field, and null and an empty string are stored as
		/// different values.
		/// </summary>
		private string _UWAGI;
		private EStatusRezerwacji _STATUS;
		private DateTime? _DATAUTW;
		private DateTime? _DATAWER;
		private long? _IDTRANS;
		private DateTime? _DATAARCH;


		/// <summary>
		/// Nullable ids and dates let the serialized form carry null for an unknown value instead
		/// of 0 or DateTime.MinValue. The property adds nothing beyond the stored field.
		/// </summary>
		[DataMember]
		public long? IDGMINY
		{
			get { return _IDGMINY; }
			set { this._IDGMINY = value; }
		}

		[DataMember]
		public long? IDJEDNREJREZERW
		{
			get { return _IDJEDNREJREZERW; }
			set { this._IDJEDNREJREZERW = value; }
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
		public long? NRJEDNREJ
		{
			get { return _NRJEDNREJ; }
			set { this._NRJEDNREJ = value; }
		}

		[DataMember]
		public ERodzJednRej RODZJEDNREJ
		{
			get { return _RODZJEDNREJ; }
			set { this._RODZJEDNREJ = value; }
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
		/// Copies each argument straight into its field with no checks, so nulls and any enum value
		/// pass through unchanged. With no parameterless constructor, code that builds an instance
		/// must supply all fourteen values; for example, passing null for p_DATAARCH leaves
		/// DATAARCH null.
		/// </summary>
		public DCRezerwNrJednRej(long? p_IDGMINY, long? p_IDJEDNREJREZERW, long? p_IDROBOTYGEOD, long? p_IDOBREBU, long? p_NRJEDNREJ, ERodzJednRej p_RODZJEDNREJ, long? p_IDOPERATORA, DateTime? p_DATAREZERW, string p_UWAGI, EStatusRezerwacji p_STATUS, DateTime? p_DATAUTW, DateTime? p_DATAWER, long? p_IDTRANS, DateTime? p_DATAARCH)
		{
			this._IDGMINY = p_IDGMINY;
			this._IDJEDNREJREZERW = p_IDJEDNREJREZERW;
			this._IDROBOTYGEOD = p_IDROBOTYGEOD;
			this._IDOBREBU = p_IDOBREBU;
			this._NRJEDNREJ = p_NRJEDNREJ;
			this._RODZJEDNREJ = p_RODZJEDNREJ;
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
