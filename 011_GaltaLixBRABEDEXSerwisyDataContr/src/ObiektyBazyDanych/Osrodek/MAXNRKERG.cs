/*
 * Serializes six long values through [DataMember] properties over private fields, built by an
 * empty constructor and then filled by property.
 */
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class MAXNRKERG
	{
		/// <summary>
		/// All fields are non-nullable longs, so a fresh instance serializes every one as 0.
		/// Nothing ties MAXNR to MAXNRKERGKOREKTA or checks either against ROKZGLOSZENIA, and each
		/// setter accepts any long, negatives included.
		/// </summary>
		private long _IDMAXNRKERG;
		private long _IDPOWIATU;
		private long _IDGMINY;
		private long _MAXNR;
		private long _ROKZGLOSZENIA;
		private long _MAXNRKERGKOREKTA;


		[DataMember]
		public long IDMAXNRKERG
		{
			get { return _IDMAXNRKERG; }
			set { this._IDMAXNRKERG = value; }
		}

		[DataMember]
		public long IDPOWIATU
		{
			get { return _IDPOWIATU; }
			set { this._IDPOWIATU = value; }
		}

		[DataMember]
		public long IDGMINY
		{
			get { return _IDGMINY; }
			set { this._IDGMINY = value; }
		}

		[DataMember]
		public long MAXNR
		{
			get { return _MAXNR; }
			set { this._MAXNR = value; }
		}

		[DataMember]
		public long ROKZGLOSZENIA
		{
			get { return _ROKZGLOSZENIA; }
			set { this._ROKZGLOSZENIA = value; }
		}

		[DataMember]
		public long MAXNRKERGKOREKTA
		{
			get { return _MAXNRKERGKOREKTA; }
			set { this._MAXNRKERGKOREKTA = value; }
		}

		public MAXNRKERG()
		{
		}
	}
}
