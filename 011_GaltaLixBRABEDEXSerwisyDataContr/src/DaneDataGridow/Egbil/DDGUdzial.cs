/*
 * Carries one ownership share record as a data contract: the share kind and value, the owning
 * party, the registration unit it belongs to with its commune and precinct names, source and
 * import data, an IIP identifier triple and tenure details. The party kind is stored as an
 * EKlasaObiektu limited to four values by the RodzajPodmiotu setter. It is also sent as a
 * one-letter code through RodzajPodmiotuString, and UstawRodzajPodmiotu turns such a code back
 * into the enum. Two constructors fill the fields in bulk, the longer one adding tenure and
 * validity values, and Clone rebuilds a copy through the longer one.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
	/// <summary>
	/// Ownership share of a registration unit. KlasaObiektu is fixed at UdzialWlasnosci whatever
	/// the data holds.
	/// </summary>
	[DataContract]
	public class DDGUdzial: DDGObiekt, IIdentyfikatorIIP
	{
		private string _rodzajUdzialu;
		private string _udzial;
		private long? _idPodmiotuEwid;
		private long? _idGminy;
		/// <summary>
		/// Limited to four party kinds by the RodzajPodmiotu setter, but both constructors write
		/// this field directly and skip that check.
		/// </summary>
		private EKlasaObiektu? _rodzajPodmiotu;
		private string _nazwaPodmiotuEwid;
		private long? _idJednRej;
		private long? _idInstancjiJednRej;
		private string _systemZrodlowy;
		private DateTime? _dataImportu;
		private string _jednostkaRejestrowa;
		private string _nazwaObrebu;
		private string _nazwaGminy;
		private string _nrJednRejPelny;
		private string _grupaRejestrowa;

		private string _iipPrzestrzenNazw;
		private string _iipLokalnyId;
		private DateTimeOffset? _iipWersjaId;

		/// <summary>
		/// These five fields are filled only by the longer constructor; the shorter one leaves them
		/// null.
		/// </summary>
		private string _rodzajWladania;
		private DateTime? _waznyOd;
		private string _opisWaznosci;
		private string _identyfikatorJednostki;
		private long? _rodzJednRej;
		private string _podgrupaRejestrowa;

		/// <summary>
		/// Neither constructor sets these two fields or _podgrupaRejestrowa; they are set only
		/// through their properties or Clone's initializer.
		/// </summary>
		private long? _idHistorii;
		private long? _idDzierzawy;

		public override EKlasaObiektu KlasaObiektu
		{
			get { return EKlasaObiektu.UdzialWlasnosci; }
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

		[DataMember]
		public string RodzajUdzialu 
		{
			get { return _rodzajUdzialu; }
			set { _rodzajUdzialu = value; }
		}
		[DataMember]
		public string Udzial 
		{
			get { return _udzial; }
			set { _udzial = value; }
		}
		[DataMember]
		public long? IdPodmiotuEwid
		{
			get { return _idPodmiotuEwid; }
			set { _idPodmiotuEwid = value; }
		}
		[DataMember]
		public long? IdGminy
		{
			get { return _idGminy; }
			set { _idGminy = value; }
		}
		[DataMember]
		public string NazwaPodmiotuEwid 
		{
			get { return _nazwaPodmiotuEwid; }
			set { _nazwaPodmiotuEwid = value; }
		}
		/// <summary>
		/// Id jedn. rejestrowej dla której jest zdefiniowane prawo, właściciel itp. Powinno wypełniać się przez lookup.
		/// </summary>
		[DataMember]
		public long? IdJednRej
		{
			get { return _idJednRej; }
			set { _idJednRej = value; }
		}
		/// <summary>
		/// Id instancji jedn rej dla której jest zdefiniowane prawo, właściciel itp. Jej wypełnienie nie jest wymagane przez serwis.
		/// </summary>
		[DataMember]
		public long? IdInstancjiJednRej
		{
			get { return _idInstancjiJednRej; }
			set { _idInstancjiJednRej = value; }
		}

		[DataMember]
		public EKlasaObiektu? RodzajPodmiotu
		{
			get { return _rodzajPodmiotu; }
			set
			{
				// Accepts null and four party kinds. Any other value, for example UdzialWlasnosci
				// itself, throws before the field is written, so the previous kind is kept.
				if (value != EKlasaObiektu.Instytucja && 
					value != EKlasaObiektu.Malzenstwo &&
					value != EKlasaObiektu.OsobaFizyczna &&
					value != EKlasaObiektu.PodmiotGrupowy && 
					value != null)
				{
					throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu.");
				}
				_rodzajPodmiotu = value;
			}
		}

		//Uwaga: setter nieużywany, ale indispensible przy WCF.
		[DataMember]
		public string RodzajPodmiotuString
		{
			get
			{
				// An unset kind maps to a null code instead of throwing.
				if (_rodzajPodmiotu != null)
				{
					// Codes are OsobaFizyczna F, Instytucja I, Malzenstwo M and PodmiotGrupowy P.
					// UstawRodzajPodmiotu uses the same table in reverse, so the two switches must
					// change together.
					switch (_rodzajPodmiotu)
					{
						case EKlasaObiektu.OsobaFizyczna:
							return "F";
						case EKlasaObiektu.Instytucja:
							return "I";
						case EKlasaObiektu.Malzenstwo:
							return "M";
						case EKlasaObiektu.PodmiotGrupowy:
							return "P";
						default:
							// Reached only when the field holds a kind the setter would reject,
							// which a constructor can store. Serializing such an object then fails
							// at this point.
							throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu: " + _rodzajPodmiotu);
					}
				}
				else
					return null;
			}
			// The incoming code is ignored on deserialization; the kind is restored through the
			// RodzajPodmiotu member, whose setter check then applies.
			private set { }
		}

		//Metoda ustawiajaca RodzajPodmiotu ze stringa. Kompatybilnosc z modułem BRABEDEX_Hybr.
		public void UstawRodzajPodmiotu(string rodzaj)
		{
			// Matching is exact and case-sensitive: "f", an empty string or null all fall to
			// default and throw, leaving the kind unchanged. Each accepted code is assigned
			// through the RodzajPodmiotu setter.
			switch (rodzaj)
			{
				case "F":
					RodzajPodmiotu = EKlasaObiektu.OsobaFizyczna;
					break;
				case "I":
					RodzajPodmiotu = EKlasaObiektu.Instytucja;
					break;
				case "M":
					RodzajPodmiotu = EKlasaObiektu.Malzenstwo;
					break;
				case "P":
					RodzajPodmiotu = EKlasaObiektu.PodmiotGrupowy;
					break;
				default:
					throw new NotImplementedException("Nieobslugiwany rodzaj podmiotu.");
			}
		}
		[DataMember]
		public string SystemZrodlowy
		{
			get { return _systemZrodlowy; }
			set { _systemZrodlowy = value; }
		}
		[DataMember]
		public DateTime? DataImportu
		{
			get { return _dataImportu; }
			set { _dataImportu = value; }
		}
		[DataMember]
		public string JednostkaRejestrowa 
		{
			get { return _jednostkaRejestrowa; }
			set { _jednostkaRejestrowa = value; }
		}
		[DataMember]
		public string NazwaGminy
		{
			get { return _nazwaGminy; }
			set { _nazwaGminy = value; }
		}
		[DataMember]
		public string NazwaObrebu
		{
			get { return _nazwaObrebu; }
			set { _nazwaObrebu = value; }
		}
		[DataMember]
		public string NrJednRejPelny
		{
			get { return _nrJednRejPelny; }
			set { _nrJednRejPelny = value; }
		}
		[DataMember]
		public string GrupaRejestrowa
		{
			get { return _grupaRejestrowa; }
			set { _grupaRejestrowa = value; }
		}

		/// <summary>
		/// Rodzaj władania wg słownika r_rodzaje_wladania
		/// </summary>
		[DataMember]
		public string RodzajWladania
		{
			get { return _rodzajWladania; }
			set { _rodzajWladania = value; }
		}

		[DataMember]
		public DateTime? WaznyOd
		{
			get { return _waznyOd; }
			set { _waznyOd = value; }
		}
		
		/// <summary>
		/// Opis ważności wg słownika r_opisy_waznosci
		/// </summary>
		[DataMember]
		public string OpisWaznosci
		{
			get { return _opisWaznosci; }
			set { _opisWaznosci = value; }
		}
		[DataMember]
		public string IdentyfikatorJednostki
		{
			get { return _identyfikatorJednostki; }
			set { _identyfikatorJednostki = value; }
		}
		
		[DataMember]
		public long? RodzJednRej
		{
			get { return _rodzJednRej; }
			set { _rodzJednRej = value; }
		}

		/// <summary>
		/// Grupa rejestrowa wg słownika r_sl_symbol_grupy_rejestr
		/// </summary>
		[DataMember]
		public string PodgrupaRejestrowa
		{
			get { return _podgrupaRejestrowa; }
			set { _podgrupaRejestrowa = value; }
		}

		/// <summary>
		/// Id historii pracy instancji obiektu. Wartość jest automatycznie wypełniana przez
		/// serwer i nie powinna być ustawiana przez komponent kliencki.
		/// </summary>
		[DataMember]
		public long? IdHistorii 
		{ 
			get { return _idHistorii; } 
			set { _idHistorii = value; } 
		}
		/// <summary>
		/// IdDzierzawy wg tabeli RODZAJE_WLADANIA.
		/// </summary>
		[DataMember]
		public long? IdDzierzawy
		{
			get { return _idDzierzawy; }
			set { _idDzierzawy = value; }
		}

		/// <summary>
		/// Writes every field directly, so the RodzajPodmiotu check is skipped, and the tenure
		/// fields, PodgrupaRejestrowa, IdHistorii and IdDzierzawy stay null. The parameter order
		/// differs from the field order, and many neighbouring parameters share a type (string,
		/// long?), so swapped arguments compile without error.
		/// </summary>
		public DDGUdzial(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw,
			DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string rodzajUdzialu, string udzial, 
			long? idPodmiotuEwid, long? idGminy, EKlasaObiektu? rodzajPodmiotu, string nazwaPodmiotuEwid, long? idJednRej, 
			long? idInstancjiJednRej, string nazwaGminy, string nazwaObrebu, string nrJednRejPelny, string systemZrodlowy, 
			DateTime? dataImportu, string grupaRejestrowa, string jednostkaRejestrowa, string iipPrzestrzenNazw, 
			string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId):
			base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
		{
			_rodzajUdzialu = rodzajUdzialu;
			_udzial = udzial;
			_idPodmiotuEwid = idPodmiotuEwid;
			_rodzajPodmiotu = rodzajPodmiotu;
			_nazwaPodmiotuEwid = nazwaPodmiotuEwid;
			_idJednRej = idJednRej;
			_idInstancjiJednRej = idInstancjiJednRej;
			_systemZrodlowy = systemZrodlowy;
			_dataImportu = dataImportu;
			_jednostkaRejestrowa = jednostkaRejestrowa;
			_idGminy = idGminy;//id tylko dla kasacji
			_nazwaGminy = nazwaGminy;
			_nazwaObrebu = nazwaObrebu;
			_nrJednRejPelny = nrJednRejPelny;
			_grupaRejestrowa = grupaRejestrowa;

			_iipPrzestrzenNazw = iipPrzestrzenNazw;
			_iipLokalnyId = iipLokalnyId;
			_iipWersjaId = iipWersjaId;
		}

		/// <summary>
		/// Does everything the shorter constructor does, then also stores rodzajWladania, waznyOd,
		/// opisWaznosci, identyfikatorJednostki and rodzJednRej. In both constructors, zmianaWerId
		/// and zmianaArchId come last in the parameter list and are passed last to the base call.
		/// </summary>
		public DDGUdzial(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw,
			DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string rodzajUdzialu, string udzial, 
			long? idPodmiotuEwid, long? idGminy, EKlasaObiektu? rodzajPodmiotu, string nazwaPodmiotuEwid, long? idJednRej, 
			long? idInstancjiJednRej, string nazwaGminy, string nazwaObrebu, string nrJednRejPelny, string systemZrodlowy, 
			DateTime? dataImportu, string grupaRejestrowa, string jednostkaRejestrowa, string iipPrzestrzenNazw, 
			string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId,
			string rodzajWladania, DateTime? waznyOd, string opisWaznosci, string identyfikatorJednostki, long? rodzJednRej):
			base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
		{
			_rodzajUdzialu = rodzajUdzialu;
			_udzial = udzial;
			_idPodmiotuEwid = idPodmiotuEwid;
			_rodzajPodmiotu = rodzajPodmiotu;
			_nazwaPodmiotuEwid = nazwaPodmiotuEwid;
			_idJednRej = idJednRej;
			_idInstancjiJednRej = idInstancjiJednRej;
			_systemZrodlowy = systemZrodlowy;
			_dataImportu = dataImportu;
			_jednostkaRejestrowa = jednostkaRejestrowa;
			_idGminy = idGminy;//id tylko dla kasacji
			_nazwaGminy = nazwaGminy;
			_nazwaObrebu = nazwaObrebu;
			_nrJednRejPelny = nrJednRejPelny;
			_grupaRejestrowa = grupaRejestrowa;

			_iipPrzestrzenNazw = iipPrzestrzenNazw;
			_iipLokalnyId = iipLokalnyId;
			_iipWersjaId = iipWersjaId;

			_rodzajWladania = rodzajWladania;
			_waznyOd = waznyOd;
			_opisWaznosci = opisWaznosci;
			_identyfikatorJednostki = identyfikatorJednostki;
			_rodzJednRej = rodzJednRej;
		}

		/// <summary>
		/// Leaves every field null, including the party kind, so RodzajPodmiotuString returns null
		/// until a kind is set.
		/// </summary>
		public DDGUdzial() : base() { }

		/// <summary>
		/// The copy is built through the longer constructor; the three values it leaves null are
		/// set after it. A subclass is copied as this base type.
		/// </summary>
		public override object Clone()
		{
			// Every field declared in this class is a string or a nullable value type, so the copy
			// shares nothing mutable with the original through these fields. Base values are read
			// through IdObiektu, Status, the date properties and the two base fields.
			return new DDGUdzial(
				IdObiektu,
				_idInstancjiObiektu,
				_idPowiatu,
				Status,
				DataUtw,
				DataWer,
				DataArch,
				DataStanNaDzien,
				_rodzajUdzialu,
				_udzial,
				_idPodmiotuEwid,
				_idGminy,
				_rodzajPodmiotu,
				_nazwaPodmiotuEwid,
				_idJednRej,
				_idInstancjiJednRej,
				_nazwaGminy,
				_nazwaObrebu,
				_nrJednRejPelny,
				_systemZrodlowy,
				_dataImportu,
				_grupaRejestrowa,
				_jednostkaRejestrowa,
				_iipPrzestrzenNazw,
				_iipLokalnyId,
				_iipWersjaId,
				ZmianaWerId,
				ZmianaArchId,
				_rodzajWladania,
				_waznyOd,
				_opisWaznosci,
				_identyfikatorJednostki,
				_rodzJednRej)
			{
				PodgrupaRejestrowa = _podgrupaRejestrowa,
				IdHistorii = _idHistorii,
				IdDzierzawy = _idDzierzawy
			};
		}
	}
}
