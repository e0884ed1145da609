/*
 * Serializes five long values the same way as MAXNRKERG, without IDGMINY and with MAXNRKOREKTA in
 * place of MAXNRKERGKOREKTA.
 */
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class MAXNRZAM
	{
		/// <summary>
		/// None of the fields is nullable, so an instance made by the empty constructor sends 0 for
		/// each until set. The setters store any long unchecked.
		/// </summary>
		private long _IDMAXNRZAM;
		private long _IDPOWIATU;
		private long _MAXNR;
		private long _ROKZGLOSZENIA;
		private long _MAXNRKOREKTA;


		[DataMember]
		public long IDMAXNRZAM
		{
			get { return _IDMAXNRZAM; }
			set { this._IDMAXNRZAM = value; }
		}

		[DataMember]
		public long IDPOWIATU
		{
			get { return _IDPOWIATU; }
			set { this._IDPOWIATU = value; }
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
		public long MAXNRKOREKTA
		{
			get { return _MAXNRKOREKTA; }
			set { this._MAXNRKOREKTA = value; }
		}

		public MAXNRZAM()
		{
		}
	}
}
