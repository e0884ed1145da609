/*
 * Carries one institution record for a data grid on top of the common object data held by
 * DDGObiekt. The record holds full and short names, Nip and Regon, register name, number and
 * court, and status and kind data. It also holds an address, source system and import date, a
 * municipality name, a source identifier and an IIP identifier triple. The long constructor passes
 * the shared object fields to the DDGObiekt constructor and stores the rest. Clone rebuilds a copy
 * through that constructor, then assigns the fields that have no constructor parameter. Every
 * other member is a field with a DataMember property that neither checks nor converts what it
 * stores.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    public class DDGInstytucja:DDGObiekt, IIdentyfikatorIIP
    {
        #region Pola

        private String _NazwaPelna;
 
        private String _NazwaSkrocona;
 
        private String _Nip;
 
        private String _Regon;
 
        private String _RejestrNazwa;
 
        private String _RejestrNr;
 
        private String _RejestrSad;
 
        /// <summary>
        /// Status comes in three parts: this id, the code in _KodStatusuOsoby and the description
        /// in _OpisStatusuOsoby. Each part is set on its own, and nothing here keeps the three
        /// consistent with each other.
        /// </summary>
        private Nullable<Int64> _IdStatusuOsoby;

         /// <summary>
         /// Pairs with _OpisRodzInstytucji as id and description of the institution kind. Like the
         /// status parts, the two are stored independently and are never looked up against each
         /// other.
         /// </summary>
         private Nullable<Int64> _IdRodzInstytucji;

        private String _KodStatusuOsoby;
 
        private String _OpisStatusuOsoby;

        private String _OpisRodzInstytucji;

        private String _Adres;
  
        private String _systemZrodlowy;

        /// <summary>
        /// Nullable, so a record that was never imported can report no date instead of
        /// DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _dataImportu;
         
        private String _nazwaGminy;

        private String _identyfikatorZrodlowy;
        
        /// <summary>
        /// Together with _iipLokalnyId and _iipWersjaId, this forms the IIP identifier. The three
        /// are set together by the long constructor and copied together by Clone.
        /// </summary>
        private String _iipPrzestrzenNazw;

        private String _iipLokalnyId;

        private Nullable<DateTimeOffset> _iipWersjaId;

        #endregion

        #region Właściwości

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
        public Nullable<DateTimeOffset> IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }

        /// <summary>
        /// Opis Rodzajua instucji
        /// </summary>
        [DataMember]
        public string OpisRodzInstytucji
        {
            get { return _OpisRodzInstytucji; }
            set { _OpisRodzInstytucji = value; }
        }

        /// <summary>
        /// Has no setter, so every instance reports EKlasaObiektu.Instytucja. Code that holds the
        /// object as a DDGObiekt can use this value to recognise it as an institution.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get
            {
                return EKlasaObiektu.Instytucja;
            }
        }

        [DataMember]
        public String RejestrNazwa
        {
            get
            {
                return (_RejestrNazwa);
            }
            set
            {
                _RejestrNazwa = value;
            }
        }


        [DataMember]
        public String RejestrNr
        {
            get
            {
                return (_RejestrNr);
            }
            set
            {
                _RejestrNr = value;
            }
        }


        [DataMember]
        public String RejestrSad
        {
            get
            {
                return (_RejestrSad);
            }
            set
            {
                _RejestrSad = value;
            }
        }


        [DataMember]
        public Nullable<Int64> IdStatusuOsoby
        {
            get
            {
                return (_IdStatusuOsoby);
            }
            set
            {
                _IdStatusuOsoby = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdRodzInstytucji
        {
            get
            {
                return (_IdRodzInstytucji);
            }
            set
            {
                _IdRodzInstytucji = value;
            }
        }

        [DataMember]
        public String KodStatusuOsoby
        {
            get
            {
                return (_KodStatusuOsoby);
            }
            set
            {
                _KodStatusuOsoby = value;
            }
        }


        [DataMember]
        public String OpisStatusuOsoby
        {
            get
            {
                return (_OpisStatusuOsoby);
            }
            set
            {
                _OpisStatusuOsoby = value;
            }
        }


        [DataMember]
        public String NazwaSkrocona
        {
            get
            {
                return (_NazwaSkrocona);
            }
            set
            {
                _NazwaSkrocona = value;
            }
        }


        [DataMember]
        public String NazwaPelna
        {
            get
            {
                return (_NazwaPelna);
            }
            set
            {
                _NazwaPelna = value;
            }
        }


        [DataMember]
        public String Nip
        {
            get
            {
                return (_Nip);
            }
            set
            {
                _Nip = value;
            }
        }

        [DataMember]
        public String Regon
        {
            get
            {
                return (_Regon);
            }
            set
            {
                _Regon = value;
            }
        }

        [DataMember]
        public String Adres
        {
            get
            {
                return _Adres;
            }
            set
            {
                _Adres = value;
            }
        }

        [DataMember]
        public String SystemZrodlowy
        {
            get
            {
                return _systemZrodlowy;
            }
            set
            {
                _systemZrodlowy = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataImportu
        {
            get
            {
                return _dataImportu;
            }
            set
            {
                _dataImportu = value;
            }
        }

        [DataMember]
        public String NazwaGminy
        {
            get
            {
                return _nazwaGminy;
            }
            set
            {
                _nazwaGminy = value;
            }
        }

        [DataMember]
        public String IdentyfikatorZrodlowy
        {
            get
            {
                return _identyfikatorZrodlowy;
            }
            set
            {
                _identyfikatorZrodlowy = value;
            }
        }

        /// <summary>
        /// IdZarzadu and NazwaZarzadu are set only through their setters. Neither constructor takes
        /// them, so Clone copies them after construction.
        /// </summary>
        private Nullable<Int64> _idZarzadu;

        [DataMember]
        public Nullable<Int64> IdZarzadu
        {
            get { return _idZarzadu; }
            set { _idZarzadu = value; }
        }

        private String _nazwaZarzadu;

        [DataMember]
        public String NazwaZarzadu
        {
            get { return _nazwaZarzadu; }
            set { _nazwaZarzadu = value; }
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// Leaves every field declared in this class null. Anyone reading a default-built instance
        /// must therefore expect null from all of its properties.
        /// </summary>
        public DDGInstytucja()
            : base()
        { }

        /// <summary>
        /// Arguments are positional, and most of them share the String type, so a swapped pair
        /// still compiles and fills the wrong property. Clone calls this constructor, so its
        /// argument list must keep exactly this order. The change ids zmianaWerId and zmianaArchId
        /// come last here but are passed to the base constructor together with the other shared
        /// fields.
        /// </summary>
        public DDGInstytucja(Nullable<Int64> idObiektu,
                            Nullable<Int64> idInstancji,
                            Nullable<Int64> idPowiatu,
                            Nullable<EStatusObiektu> status,
                            Nullable<DateTime> dataUtw, Nullable<DateTime> datawer,
                            Nullable<DateTime> dataArch, Nullable<DateTime> dataStanuNaDzien,
                            String nazwaPelna,
                            String nazwaSkrocona,
                            String nip,
                            String regon,
                            String rejestrNazwa,
                            String rejestrNr,
                            String rejestrSad,
                            Nullable<Int64> idStatusuOsoby,
                            Nullable<Int64> idRodzInstytucji,
                            String opisStatusuOsoby,
                            String opisRodzInstytucji,
                            String adres,
                            String systemZrodlowy,
                            Nullable<DateTime> dataImportu,
                            String nazwaGminy,
                            String identyfikatorZrodlowy,
                            String iipPrzestrzenNazw,
                            String iipLokalnyId,
                            Nullable<DateTimeOffset> iipWersjaId,
                            Nullable<Int64> zmianaWerId,
                            Nullable<Int64> zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            // Values are stored exactly as given. Null, empty or padded strings are kept
            // unchanged, with no trimming or validation.
            _NazwaPelna = nazwaPelna;
            _NazwaSkrocona = nazwaSkrocona;
            _Nip = nip;
            _Regon = regon;
            _RejestrNazwa = rejestrNazwa;
            _RejestrNr = rejestrNr;
            _RejestrSad = rejestrSad;
            _IdStatusuOsoby = idStatusuOsoby;
            _IdRodzInstytucji = idRodzInstytucji;
            _OpisStatusuOsoby = opisStatusuOsoby;
            _OpisRodzInstytucji = opisRodzInstytucji;
            _Adres = adres;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _nazwaGminy = nazwaGminy;
            _identyfikatorZrodlowy = identyfikatorZrodlowy;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        #endregion

        #region Metody

        /// <summary>
        /// Builds the copy from this class's fields, and from base properties plus the base fields
        /// _idInstancjiObiektu, _idPowiatu, _zmianaWerId and _zmianaArchId for the shared data.
        /// Every field declared here is a string or a nullable value, so changing the copy later
        /// never changes the source through these fields. The result is typed object, so callers
        /// cast it back to DDGInstytucja.
        /// </summary>
        public override object Clone()
        {
            DDGInstytucja kopia = new DDGInstytucja(
                IdObiektu, 
                _idInstancjiObiektu, _idPowiatu, Status, DataUtw, DataWer,
                DataArch, DataStanNaDzien,
                _NazwaPelna,
                _NazwaSkrocona,
                _Nip,
                _Regon,
                _RejestrNazwa,
                _RejestrNr,
                _RejestrSad,
                _IdStatusuOsoby,
                _IdRodzInstytucji,
                _OpisStatusuOsoby,
                _OpisRodzInstytucji,
                _Adres,
                _systemZrodlowy,
                _dataImportu,
                _nazwaGminy,
                _identyfikatorZrodlowy,
                _iipPrzestrzenNazw,
                _iipLokalnyId,
                _iipWersjaId,
                _zmianaWerId,
                _zmianaArchId);
            // The constructor has no parameter for the status code, so it is copied here. Without
            // this line a clone would keep the status id and description but lose the code,
            // leaving it null.
            kopia._KodStatusuOsoby = _KodStatusuOsoby;
            kopia._idZarzadu = _idZarzadu;
            kopia._nazwaZarzadu = _nazwaZarzadu;
            // At this point every field declared in this class has been copied, partly through the
            // constructor and partly by the three assignments above.
            return kopia;
        }

        #endregion
    }
}
