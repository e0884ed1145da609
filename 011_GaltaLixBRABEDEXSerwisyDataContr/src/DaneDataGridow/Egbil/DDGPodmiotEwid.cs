/*
 * Carries a record of a registered party: name, address, source details and the IIP identifier
 * triple, serialized as data members. The party's kind is an EKlasaObiektu that the property
 * setter limits to five values or null. RodzajpodmiotuString maps that kind to a one-letter code,
 * and UstawRodzajPodmiotu maps the letter back through the checked setter. Clone builds the copy
 * through the constructor, then copies the six values the constructor does not take.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	[DataContract]
	public class DDGPodmiotEwid : DDGObiekt, IIdentyfikatorIIP
	{
		#region Pola

		private string _nazwa;
		private string _adres;
		/// <summary>
		/// The Rodzajpodmiotu setter accepts only Instytucja, Malzenstwo, OsobaFizyczna,
		/// PodmiotGrupowy, Skorowidz or null. The constructor writes this field directly, so that
		/// check does not run there.
		/// </summary>
		private EKlasaObiektu? _rodzajpodmiotu;
		private long? _KodStatusuOsoby;
		private string _nazwaGminy;
		private string _systemZrodlowy;
		private DateTime? _dataImportu;
		private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;

		#endregion

		#region W³aœciwoœci

		/// <summary>
		/// Always PodmiotEwidencyjny. The specific kind of party lives in Rodzajpodmiotu.
		/// </summary>
		public override EKlasaObiektu KlasaObiektu {
			get { return EKlasaObiektu.PodmiotEwidencyjny; }
		}


		[DataMember]
		public string IIPPrzestrzenNazw {
			get { return _iipPrzestrzenNazw; }
			set { _iipPrzestrzenNazw = value; }
		}

		[DataMember]
		public string IIPLokalnyId {
			get { return _iipLokalnyId; }
			set { _iipLokalnyId = value; }
		}

		[DataMember]
		public DateTimeOffset? IIPWersjaId {
			get { return _iipWersjaId; }
			set { _iipWersjaId = value; }
		}
		[DataMember]
		public long? KodStatusuOsoby {
			get { return _KodStatusuOsoby; }
			set { _KodStatusuOsoby = value; }
		}

		[DataMember]
		public string Nazwa {
			get { return _nazwa; }
			set { _nazwa = value; }
		}

		[DataMember]
		public string Adres {
			get { return _adres; }
			set { _adres = value; }
		}

		[DataMember]
		public EKlasaObiektu? Rodzajpodmiotu {
			get { return _rodzajpodmiotu; }
			// Any other value throws NotImplementedException and leaves the field unchanged.
			// DataContractSerializer sets data members through this setter, so an unlisted kind in
			// incoming data also throws.
			set {
				if (value == EKlasaObiektu.Instytucja || value == EKlasaObiektu.Malzenstwo || value == EKlasaObiektu.OsobaFizyczna || value == EKlasaObiektu.PodmiotGrupowy || value == EKlasaObiektu.Skorowidz || value == null)
					_rodzajpodmiotu = value;
				else
					throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu.");
			}
		}
		/// <summary>
		/// OsobaFizyczna gives "F", Instytucja "I", Malzenstwo "M", PodmiotGrupowy "P" and
		/// Skorowidz "S". A null kind gives null. Any other kind throws, which is possible only
		/// when the field was set without the setter check.
		/// </summary>
		[DataMember]
		public string RodzajpodmiotuString {
			get {
				if (_rodzajpodmiotu != null)
					switch (_rodzajpodmiotu) {
						case EKlasaObiektu.OsobaFizyczna:
							return "F";
						case EKlasaObiektu.Instytucja:
							return "I";
						case EKlasaObiektu.Malzenstwo:
							return "M";
						case EKlasaObiektu.PodmiotGrupowy:
							return "P";
                        case EKlasaObiektu.Skorowidz:
                            return "S";
						default:
							throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu: " + _rodzajpodmiotu);
					}
				else
					return null;
			}
			// Serialization needs a setter, and this one ignores the incoming letter. Restore the
			// kind from a letter with UstawRodzajPodmiotu.
			private set {
				;
			}
		}
		/// <summary>
		/// Reverse of RodzajpodmiotuString for F, I, M, P and S. Null throws.
		/// </summary>
		public void UstawRodzajPodmiotu(string rodzaj) {
			// The match is case-sensitive, so "f" or any letter outside the five throws. Each case
			// assigns through the Rodzajpodmiotu setter, so the same validation applies.
			switch (rodzaj) {
				case "F":
					this.Rodzajpodmiotu = EKlasaObiektu.OsobaFizyczna;
					break;
				case "I":
					this.Rodzajpodmiotu = EKlasaObiektu.Instytucja;
					break;
				case "M":
					this.Rodzajpodmiotu = EKlasaObiektu.Malzenstwo;
					break;
				case "P":
					this.Rodzajpodmiotu = EKlasaObiektu.PodmiotGrupowy;
					break;
				case "S":
					this.Rodzajpodmiotu = EKlasaObiektu.Skorowidz;
					break;
				default:
					throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu.");
			}
		}

		[DataMember]
		public string NazwaGminy {
			get { return _nazwaGminy; }
			set { _nazwaGminy = value; }
		}

		[DataMember]
		public string SystemZrodlowy {
			get { return _systemZrodlowy; }
			set { _systemZrodlowy = value; }
		}

		[DataMember]
		public DateTime? DataImportu {
			get { return _dataImportu; }
			set { _dataImportu = value; }
		}

		/// <summary>
		/// These three members are not passed to the constructor; Clone copies them separately.
		/// </summary>
		[DataMember]
		public Guid? _id {
			get;
			set;
		}

		[DataMember]
		public Guid? _parent {
			get;
			set;
		}

		[DataMember]
		public bool _is_leaf {
			get;
			set;
		}

		#endregion

		#region Konstruktor i metody

		/// <summary>
		/// The DDGObiekt parameterless constructor runs first, so the status starts as
		/// TymczasowoNowy.
		/// </summary>
		public DDGPodmiotEwid() { 
		}

		/// <summary>
		/// NazwaGminy, SystemZrodlowy, DataImportu, _id, _parent and _is_leaf are not parameters.
		/// They stay null, or false for _is_leaf, until they are set afterwards.
		/// </summary>
		public DDGPodmiotEwid(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string nazwa, string adres, EKlasaObiektu? rodzajPodmiotu, long? kodStatusuOsoby, string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId)
			: base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId) {
			_nazwa = nazwa;
			_adres = adres;
			_rodzajpodmiotu = rodzajPodmiotu;
			_KodStatusuOsoby = kodStatusuOsoby;
			_rodzajpodmiotu = rodzajPodmiotu;
			_iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
		}

        /// <summary>
        /// Copies the constructor arguments, then NazwaGminy, SystemZrodlowy, DataImportu, _id,
        /// _parent and _is_leaf.
        /// </summary>
        public override object Clone()
        {
			// _rodzajpodmiotu goes in through the constructor, so the copy takes the kind without
			// passing through the setter check.
			DDGPodmiotEwid kopia = new DDGPodmiotEwid(_idObiektu, _idInstancjiObiektu, _idPowiatu, _status, _dataUtw, _dataWer, _dataArch, _dataStanNaDzien, _nazwa, _adres, _rodzajpodmiotu, _KodStatusuOsoby, _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId, _zmianaWerId, _zmianaArchId);
			kopia._nazwaGminy = _nazwaGminy;
			kopia._systemZrodlowy = _systemZrodlowy;
			kopia._dataImportu = _dataImportu;
			kopia._id = _id;
			kopia._parent = _parent;
			kopia._is_leaf = _is_leaf;
			return kopia;
		}

		#endregion
	}
}
