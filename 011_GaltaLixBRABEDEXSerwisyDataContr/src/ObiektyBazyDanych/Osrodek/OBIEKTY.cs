/*
 * Serializes three long ids as [DataMember] properties over private fields. The empty constructor
 * leaves all three at 0 until set, so an unset id cannot be told apart from a real value of 0.
 */
using System.Runtime.Serialization;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class OBIEKTY
	{
		private long _IDOBIEKTU;
		private long _IDKLASYOBIEKTOW;
		private long _IDPOWIATU;


		[DataMember]
		public long IDOBIEKTU
		{
			get { return _IDOBIEKTU; }
			set { this._IDOBIEKTU = value; }
		}

		[DataMember]
		public long IDKLASYOBIEKTOW
		{
			get { return _IDKLASYOBIEKTOW; }
			set { this._IDKLASYOBIEKTOW = value; }
		}

		[DataMember]
		public long IDPOWIATU
		{
			get { return _IDPOWIATU; }
			set { this._IDPOWIATU = value; }
		}

		public OBIEKTY()
		{
		}
	}
}
