/*
 * A data contract for one remark on an object: the owning object's id, the remark's own id, a
 * key-remark flag, the remark kind and its text. Every value is nullable and none is checked.
 */
using System;
using Pelrenor.Common.Spatial.Geometry;
using System.Runtime.Serialization;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	[DataContract]
	public class DDGUwaga
	{
		private long? _idObiektu;
		private long? _idObiektuUwagi;
		private bool? _czyUwagaKluczowa;
		private string _rodzajUwagi;
		private string _uwagi;

		private DateTime? _dataStanNaDzien;

		[DataMember]
		public long? IdObiektu
		{
			get { return _idObiektu; }
			set { _idObiektu = value; }
		}

		[DataMember]
		public long? IdObiektuUwagi
		{
			get { return _idObiektuUwagi; }
			set { _idObiektuUwagi = value; }
		}
		
		[DataMember]
		public bool? CzyUwagaKluczowa
		{
			get { return _czyUwagaKluczowa; }
			set { _czyUwagaKluczowa = value; }
		}
		
		[DataMember]
		public string RodzajUwagi
		{
			get { return _rodzajUwagi; }
			set { _rodzajUwagi = value; }
		}

		[DataMember]
		public string Uwagi
		{
			get { return _uwagi; }
			set { _uwagi = value; }
		}

		/// <summary>
		/// Sets each value through its property. Nothing is validated, so null arguments are stored
		/// as they are.
		/// </summary>
		public DDGUwaga(long? idobiektu, long? idObiektuUwagi, bool? czyUwagaKluczowa, string rodzajUwagi, string uwagi)
		{
			CzyUwagaKluczowa = czyUwagaKluczowa;
			IdObiektu = idobiektu;
			IdObiektuUwagi = idObiektuUwagi;
			RodzajUwagi = rodzajUwagi;
			Uwagi = uwagi;
		}
	}
}
