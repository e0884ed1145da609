/*
 * Serializes one record of five [DataMember] values held in private fields. Only the empty
 * constructor exists, so instances are filled by property.
 */
using System;
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class HISTORIA_BAZY
	{
		/// <summary>
		/// IDHISTORIIBAZY and DATA are not nullable, so an unset instance serializes them as 0 and
		/// DateTime.MinValue rather than as absent, while the three strings stay null.
		/// </summary>
		private long _IDHISTORIIBAZY;
		private DateTime _DATA;
		private string _AKCJA;
		private string _OPIS;
		private string _NAZWAZESTAWU;


		[DataMember]
		public long IDHISTORIIBAZY
		{
			get { return _IDHISTORIIBAZY; }
			set { this._IDHISTORIIBAZY = value; }
		}

		[DataMember]
		public DateTime DATA
		{
			get { return _DATA; }
			set { this._DATA = value; }
		}

		[DataMember]
		public string AKCJA
		{
			get { return _AKCJA; }
			set { this._AKCJA = value; }
		}

		[DataMember]
		public string OPIS
		{
			get { return _OPIS; }
			set { this._OPIS = value; }
		}

		[DataMember]
		public string NAZWAZESTAWU
		{
			get { return _NAZWAZESTAWU; }
			set { this._NAZWAZESTAWU = value; }
		}

		public HISTORIA_BAZY()
		{
		}
	}
}
