/*
 * Carries an area record: codes and names, two geometries, source-system details and the IIP
 * identifier triple, all serialized as data members. OpisObrebu builds a display text from the
 * code and name and is not serialized. Clone rebuilds the object through the long constructor,
 * which hands the ten shared values to DDGObiekt. TerytPelny is not a constructor parameter, so
 * Clone sets it separately. A new field has to be added to the constructor, the Clone call and, if
 * it should travel, a DataMember.
 */
using System; 
using Pelrenor.Common.Spatial.Geometry; 
using System.Runtime.Serialization; 
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
	public class DDGObreb : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
	{
		#region Pola

		private string _nazwaObrebu;
		private string _kodObrebu;
		private string _nazwaGminy;
		private string _kodTerytGminy;
		/// <summary>
		/// Nullable, so "form not given" stays apart from any enum value.
		/// </summary>
		private EPostacIdentyfikatoraDzialki? _PostacIdentDz;
		/// <summary>
		/// Geometria holds the shape and SrodekCiezkosci a second geometry. Clone passes both to
		/// the new instance as they are.
		/// </summary>
		private Geometry _geometria;
		private Geometry _srodekCiezkosci;
		private string _systemZrodlowy;
		private DateTime? _dataImportu;
		private string _ukladWspolrzednychZrodlowy;
		private string _identyfikatorZrodlowy;
		private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;
        private string _nazwaWojewodztwa;
        private string _nazwaPowiatu;
        private string _nazwaJednostkiEwidencyjnej;

		#endregion

		#region W³aœciwoœci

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
		public EPostacIdentyfikatoraDzialki? PostacIdentDz {
			get { return _PostacIdentDz; }
			set { _PostacIdentDz = value; }
		}

		/// <summary>
		/// Always Obreb. Unlike DDGLokal, this override carries no DataMember.
		/// </summary>
		public override EKlasaObiektu KlasaObiektu {
			get { return EKlasaObiektu.Obreb; }
		}

		[DataMember]
		public string NazwaObrebu {
			get { return _nazwaObrebu; }
			set { _nazwaObrebu = value; } 
		}

		[DataMember]
		public string KodObrebu {
			get { return _kodObrebu; }
			set { _kodObrebu = value; }
		}

		[DataMember]
		public string NazwaGminy {
			get { return _nazwaGminy; }
			set { _nazwaGminy = value; }
		}

		[DataMember]
		public string KodTerytGminy {
			get { return _kodTerytGminy; }
			set { _kodTerytGminy = value; }
		}

		[DataMember]
		public Geometry Geometria {
			get { return _geometria; }
			set { _geometria = value; }
		}

		[DataMember]
		public Geometry SrodekCiezkosci {
			get { return _srodekCiezkosci; }
			set { _srodekCiezkosci = value; }
		}
		/// <summary>
		/// Trace: code "0001" with name "Centrum" gives "0001 - Centrum". Code alone gives "0001".
		/// Name alone gives " - Centrum", because the separator is added whenever the name is
		/// present. If both are null or empty, the result is an empty string, never null.
		/// </summary>
		public string OpisObrebu
		{
			get 
			{
				string opis = string.Empty;
				if (!string.IsNullOrEmpty(_kodObrebu))
				{
					opis = opis + _kodObrebu;
				}
				if (!string.IsNullOrEmpty(_nazwaObrebu))
				{
					opis = opis + " - " + _nazwaObrebu;
				}
				return opis;
			}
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

		[DataMember]
		public string UkladWspolrzednychZrodlowy {
			get { return _ukladWspolrzednychZrodlowy; }
			set { _ukladWspolrzednychZrodlowy = value; }
		}

		[DataMember]
		public string IdentyfikatorZrodlowy {
			get { return _identyfikatorZrodlowy; }
			set { _identyfikatorZrodlowy = value; }
		}

        [DataMember]
        public string NazwaWojewodztwa
        {
            get { return _nazwaWojewodztwa; }
            set { _nazwaWojewodztwa = value; }
        }

        [DataMember]
        public string NazwaPowiatu
        {
            get { return _nazwaPowiatu; }
            set { _nazwaPowiatu = value; }
        }

        [DataMember]
        public string NazwaJednostkiEwidencyjnej
        {
            get { return _nazwaJednostkiEwidencyjnej; }
            set { _nazwaJednostkiEwidencyjnej = value; }
        }

        /// <summary>
        /// An auto-property outside the constructor. It is copied only by the object initializer in
        /// Clone.
        /// </summary>
        [DataMember]
        public string TerytPelny
        {
            get;
            set;
        }

		#endregion

		#region Konstruktor i metody

		/// <summary>
		/// Runs the DDGObiekt parameterless constructor, so the status starts as TymczasowoNowy and
		/// all other fields start null.
		/// </summary>
		public DDGObreb() { 
		}

		/// <summary>
		/// zmianaWerId and zmianaArchId come after the IIP values here, not next to the other base
		/// values. Clone must pass its arguments in exactly this order. Because several parameters
		/// share a type, a swap still compiles but puts values in the wrong fields.
		/// </summary>
		public DDGObreb(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string nazwaObrebu, string kodObrebu, string nazwaGminy, string kodTerytGminy, EPostacIdentyfikatoraDzialki? postacIdentDz, Geometry geometria, Geometry srodekCiezkosci, string systemZrodlowy, DateTime? dataImportu, string ukladWspolrzednychZrodlowy, string identyfikatorZrodlowy, string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId, string nazwaWojewodztwa, string nazwaPowiatu, string nazwaJednostkiEwidencyjnej) : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId) {
			_nazwaObrebu = nazwaObrebu;
			_kodObrebu = kodObrebu;
			_nazwaGminy = nazwaGminy;
			_kodTerytGminy = kodTerytGminy;
			_PostacIdentDz = postacIdentDz;
			_geometria = geometria;
			_srodekCiezkosci = srodekCiezkosci;
			_systemZrodlowy = systemZrodlowy;
			_dataImportu = dataImportu;
			_ukladWspolrzednychZrodlowy = ukladWspolrzednychZrodlowy;
			_identyfikatorZrodlowy = identyfikatorZrodlowy;
			_iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
            _nazwaWojewodztwa = nazwaWojewodztwa;
            _nazwaPowiatu = nazwaPowiatu;
            _nazwaJednostkiEwidencyjnej = nazwaJednostkiEwidencyjnej;
		}

		/// <summary>
		/// In the initializer, the left TerytPelny is the new object's property and the right one
		/// is this instance's, so the value is carried over after construction.
		/// </summary>
		public override object Clone() {
            return new DDGObreb(_idObiektu, _idInstancjiObiektu, _idPowiatu, _status, _dataUtw, _dataWer, _dataArch, _dataStanNaDzien, _nazwaObrebu, _kodObrebu, _nazwaGminy, _kodTerytGminy, _PostacIdentDz, _geometria, _srodekCiezkosci, _systemZrodlowy, _dataImportu, _ukladWspolrzednychZrodlowy, _identyfikatorZrodlowy, _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId, _zmianaWerId, _zmianaArchId, _nazwaWojewodztwa, _nazwaPowiatu, _nazwaJednostkiEwidencyjnej) { TerytPelny = TerytPelny };
		}

		#endregion
 

    }
}
