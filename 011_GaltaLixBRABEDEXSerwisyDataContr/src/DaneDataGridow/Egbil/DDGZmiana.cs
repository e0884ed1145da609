/*
 * A data contract for one change record: its number and description, the adoption and acceptance
 * dates, an operation id and an IIP identifier triple, added to the versioned object fields that
 * come from DDGObiekt. The full constructor fills both the base part and this class's fields in
 * one call. The parameterless constructor leaves everything null.
 */
using System;
using Pelrenor.Common.Spatial.Geometry;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	[DataContract]
	public class DDGZmiana : DDGObiekt, IIdentyfikatorIIP
	{
		//Dziedziczenie po DDGObiekt jest tu pozorne, gdyz nie stosujemy sie do logiki obiektów.
		//W szczególności Id == IdObiektu. Jednakże, zmiany MUSZĄ występować w wersji archiwalnej,
		//stąd pozorne dziedziczenie.
		private string _nrZmiany;
		private string _opisZmiany;
		private DateTime? _dataPrzyjecia;
		private DateTime? _dataAkceptacji;
		private long? _idOperacji;
		/// <summary>
		/// The three IIP values are kept as separate fields and serialized one by one; nothing
		/// checks that they are set together.
		/// </summary>
		private string _iipPrzestrzenNazw;
		private string _iipLokalnyId;
		private DateTimeOffset? _iipWersjaId;
		public override EKlasaObiektu KlasaObiektu
		{
			get { return EKlasaObiektu.Obreb; }
		}
		
		[DataMember]
		public DateTime? DataPrzyjecia
		{
			get { return _dataPrzyjecia; }
			set { _dataPrzyjecia = value; }
		}
		[DataMember]
		public DateTime? DataAkceptacji
		{
			get { return _dataAkceptacji; }
			set { _dataAkceptacji = value; }
		}
		[DataMember]
		public long? IdOperacji
		{
			get { return _idOperacji; }
			set { _idOperacji = value; }
		}
		[DataMember]
		public string OpisZmiany
		{
			get { return _opisZmiany; }
			set { _opisZmiany = value; }
		}
		/// <summary>
		/// inspire.zmiany.nr
		/// </summary>
		[DataMember]
		public string NrZmiany {
			get { return _nrZmiany; }
			set { _nrZmiany = value; }
		}

		[DataMember]
		public string IIPPrzestrzenNazw
		{
			get { return _iipPrzestrzenNazw; }
			set { _iipPrzestrzenNazw = value; }
		}

		[DataMember]
		public string IIPLokalnyId
		{
			get { return _iipLokalnyId; }
			set { _iipLokalnyId = value; }
		}

		[DataMember]
		public DateTimeOffset? IIPWersjaId
		{
			get { return _iipWersjaId; }
			set { _iipWersjaId = value; }
		}

		/// <summary>
		/// Implicitly calls DDGObiekt's parameterless constructor and leaves every field of this
		/// class null.
		/// </summary>
		public DDGZmiana()
		{
		}

		/// <summary>
		/// Passes the first ten arguments to DDGObiekt in the order they arrive, then stores the
		/// eight change values. dataPrzyjecia and dataAkceptacji are both DateTime?, so swapping
		/// them at a call site compiles without error.
		/// </summary>
		public DDGZmiana(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, 
			DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, long? zmianaWerId, long? zmianaArchId,
			string nrZmiany, string opisZmiany, DateTime? dataPrzyjecia, DateTime? dataAkceptacji, long? idOperacji,
			string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId)
			:
			base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
		{
			_nrZmiany = nrZmiany;
			_opisZmiany = opisZmiany;
			_dataPrzyjecia = dataPrzyjecia;
			_dataAkceptacji = dataAkceptacji;
			_idOperacji = idOperacji;
			_iipPrzestrzenNazw = iipPrzestrzenNazw;
			_iipLokalnyId = iipLokalnyId;
			_iipWersjaId = iipWersjaId;
		}

		public override object Clone()
		{
			return new DDGZmiana();
		}
	}
}
