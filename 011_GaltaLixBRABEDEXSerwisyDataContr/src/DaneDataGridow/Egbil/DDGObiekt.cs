/*
 * Abstract base for many record types that share identity, status, version-link and date fields,
 * all serialized as data members. The KnownType list lets DataContractSerializer recognize each
 * listed subtype when the declared type is DDGObiekt. Subclasses read the protected fields
 * directly in their Clone methods and pass them back through the ten-argument constructor to build
 * the copy. A new instance starts with status TymczasowoNowy, and StatusString is computed from
 * that status.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil {
	using System;
	using System.Runtime.Serialization;

	// DataContractSerializer only accepts a subtype under a member declared as DDGObiekt if it is
	// listed here. A new subclass that is left out fails when it is serialized or deserialized
	// through the base type.
	[DataContract]
	[KnownType(typeof(DDGAdres))]
	[KnownType(typeof(DDGAdresatRaportu))]
	[KnownType(typeof(DDGArkusz))]
	[KnownType(typeof(DDGBudynek))]
	[KnownType(typeof(DDGDokument))]
	[KnownType(typeof(DDGDzialka))]
	[KnownType(typeof(DDGDziennikZgloszen))]
	[KnownType(typeof(DDGDzierzawa))]
	[KnownType(typeof(DDGGranica))]
	[KnownType(typeof(DDGHipotekaNaDz))]
	[KnownType(typeof(DDGInstytucja))]
	[KnownType(typeof(DDGJednostkaRejestrowa))]
	[KnownType(typeof(DDGKlasouzytek))]
	[KnownType(typeof(DDGKonturKl))]
	[KnownType(typeof(DDGKonturUz))]
	[KnownType(typeof(DDGLokal))]
	[KnownType(typeof(DDGLokalPomPrzyn))]
	[KnownType(typeof(DDGMalzenstwo))]
	[KnownType(typeof(DDGmina))]
	[KnownType(typeof(DDGObreb))]
	[KnownType(typeof(DDGOsobaFiz))]
	[KnownType(typeof(DDGPodmiotEwid))]
	[KnownType(typeof(DDGPodmiotGrupowy))]
	[KnownType(typeof(DDGPowiat))]
	[KnownType(typeof(DDGPrzedmiotDzierzawy))]
	[KnownType(typeof(DDGPunktGraniczny))]
	[KnownType(typeof(DDGPunktOsnPoz))]
	[KnownType(typeof(DDGRejonStatystyczny))]
	[KnownType(typeof(DDGTransakcjaZmiany))]
	[KnownType(typeof(DDGUdzialDzierz))]
	[KnownType(typeof(DDGUdzialWls))]
	[KnownType(typeof(DDGUdzialWld))]
	[KnownType(typeof(UdzialScalony))]
	[KnownType(typeof(DDGHipoteka))]
	[KnownType(typeof(DDGKlasouzytekDzierz))]
	[KnownType(typeof(DDGUdzialHip))]
	[KnownType(typeof(DDGPunktAdresowy))]
	[KnownType(typeof(DDWojewodztwo))]
	[KnownType(typeof(DDGObiektZwZBudynkiem))]
	[KnownType(typeof(DDGCzescBudynku))]
	[KnownType(typeof(DDGBlokBudynku))]
	[KnownType(typeof(DDGObiektZProstymKlonowaniem))]
	[KnownType(typeof(GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Raporty.DDGZlecenieRaportu))]
	[KnownType(typeof(DDGUdzialGosp))]
	[KnownType(typeof(DDGZmiana))]
	[KnownType(typeof(DDGOperatTechniczny))]
	[KnownType(typeof(DDGUdzial))]
	public abstract class DDGObiekt : ICloneable {
		#region Pola

		// These fields are protected so that each subclass Clone can pass them straight into its
		// constructor without going through the properties.
		protected long? _idObiektu;
		protected long? _idPowiatu;
		protected long? _idInstancjiObiektu;
		protected EStatusObiektu? _status;
		// Stored apart from any version or archive ids; none of them is checked against the
		// others.
		protected DateTime? _dataUtw, _dataWer, _dataArch, _dataStanNaDzien;
		protected long? _zmianaWerId;
		protected long? _zmianaArchId;
		#endregion

		#region W³aœciwoœci

		// Not a data member here. The serializer also skips a subclass's get-only override marked
		// as a data member (DDGLokal, DDGDzialka), so the value is not on the wire.
		public abstract EKlasaObiektu KlasaObiektu {get;}

		[DataMember]
		public long? ZmianaWerId {
			get { return _zmianaWerId; }
			set { _zmianaWerId = value; }
		}
		[DataMember]
		public long? ZmianaArchId {
			get { return _zmianaArchId; }
			set { _zmianaArchId = value; }
		}

		[DataMember]
		public long? IdObiektu {
			get { return _idObiektu; }
			set { _idObiektu = value; }
		}


		[DataMember]
		public long? IdPowiatu {
			get { return _idPowiatu; }
			set { _idPowiatu = value; }
		}


		[DataMember]
		public long? IdInstancjiObiektu {
			get { return _idInstancjiObiektu; }
			set { _idInstancjiObiektu = value; }
		}


		[DataMember]
		public EStatusObiektu? Status {
			get { return _status; }
			set { _status = value; }
		}

		// Derived from _status on each read: TymczasowoNowy gives "TymczasowoNowy", and null gives
		// null. The empty private setter lets the serializer treat the member as writable, and on
		// deserialization it drops the incoming text, so only Status sets the value.
		[DataMember]
		public String StatusString {
			get { return _status.HasValue ? _status.Value.ToString() : null; }
			private set { }
		}


		[DataMember]
		public DateTime? DataUtw {
			get { return _dataUtw; }
			set { _dataUtw = value; }
		}

		[DataMember]
		public DateTime? DataWer {
			get { return _dataWer; }
			set { _dataWer = value; }
		}


		[DataMember]
		public DateTime? DataArch {
			get { return _dataArch; }
			set { _dataArch = value; }
		}

		[DataMember]
		public DateTime? DataStanNaDzien {
			get { return _dataStanNaDzien; }
			set { _dataStanNaDzien = value; }
		}

		#endregion

		#region Konstruktor i metody

		// Sets the default status. DataContractSerializer does not run constructors when it
		// deserializes, so a deserialized object with no Status element has a null status, not
		// TymczasowoNowy.
		public DDGObiekt() {
			_status = EStatusObiektu.TymczasowoNowy;
		}

		// Runs this() first, then overwrites the status with the argument. Passing null therefore
		// leaves Status null rather than TymczasowoNowy.
		public DDGObiekt(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, long? zmianaWerId, long? zmianaArchId)
			: this() {
			DataUtw = dataUtw;
			DataArch = dataArch;
			DataStanNaDzien = dataStanuNaDzien;
			DataWer = datawer;
			IdInstancjiObiektu = idInstancji;
			IdObiektu = idObiektu;
			Status = status;
			IdPowiatu = idPowiatu;
			ZmianaWerId = zmianaWerId;
			ZmianaArchId = zmianaArchId;
		}

		/// <summary>
		/// Zwraca now¹ instancjê typu DDGObiekt z warosciami z aktualnej instancji bez klonowania wewnetrznych pol (atrybutow)
		/// </summary>
		public abstract object Clone();

		#endregion
	}
}
