/*
 * Serializes one row of six nullable values, four long ids and two int? values, through
 * [DataMember] properties over private fields. A single all-argument constructor fills them, and
 * nothing checks or links the ids.
 */
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
	[DataContract]
	public class DCRobotaGeodObiekty
	{
		private long? _IDROBOTYGEODOBIEKTY;
		private long? _IDROBOTYGEOD;
		private long? _IDKLASYOBIEKTOW;
		private long? _IDOBIEKTU;
		/// <summary>
		/// These two fields are int? rather than bool, so the class accepts any integer or null,
		/// and no range is enforced here.
		/// </summary>
		private int? _CZYOBIEKTWYNIKOWY;
		private int? _STANMODERNIZACJI;


		[DataMember]
		public long? IDROBOTYGEODOBIEKTY
		{
			get { return _IDROBOTYGEODOBIEKTY; }
			set { this._IDROBOTYGEODOBIEKTY = value; }
		}

		[DataMember]
		public long? IDROBOTYGEOD
		{
			get { return _IDROBOTYGEOD; }
			set { this._IDROBOTYGEOD = value; }
		}

		[DataMember]
		public long? IDKLASYOBIEKTOW
		{
			get { return _IDKLASYOBIEKTOW; }
			set { this._IDKLASYOBIEKTOW = value; }
		}

		[DataMember]
		public long? IDOBIEKTU
		{
			get { return _IDOBIEKTU; }
			set { this._IDOBIEKTU = value; }
		}

		[DataMember]
		public int? CZYOBIEKTWYNIKOWY
		{
			get { return _CZYOBIEKTWYNIKOWY; }
			set { this._CZYOBIEKTWYNIKOWY = value; }
		}

		[DataMember]
		public int? STANMODERNIZACJI
		{
			get { return _STANMODERNIZACJI; }
			set { this._STANMODERNIZACJI = value; }
		}


		/// <summary>
		/// Stores each argument as given; for example, passing null for p_STANMODERNIZACJI leaves
		/// STANMODERNIZACJI null when serialized.
		/// </summary>
		public DCRobotaGeodObiekty(long? p_IDROBOTYGEODOBIEKTY, long? p_IDROBOTYGEOD, long? p_IDKLASYOBIEKTOW, long? p_IDOBIEKTU, int? p_CZYOBIEKTWYNIKOWY, int? p_STANMODERNIZACJI)
		{
			this._IDROBOTYGEODOBIEKTY = p_IDROBOTYGEODOBIEKTY;
			this._IDROBOTYGEOD = p_IDROBOTYGEOD;
			this._IDKLASYOBIEKTOW = p_IDKLASYOBIEKTOW;
			this._IDOBIEKTU = p_IDOBIEKTU;
			this._CZYOBIEKTWYNIKOWY = p_CZYOBIEKTWYNIKOWY;
			this._STANMODERNIZACJI = p_STANMODERNIZACJI;
		}
	}
}
