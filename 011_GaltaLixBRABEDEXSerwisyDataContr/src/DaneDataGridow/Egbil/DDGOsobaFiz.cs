/*
 * Holds one natural person record for transfer: names, national identifiers, sex, citizenship,
 * identity document, person status, address, source-system import data and a three-part
 * identifier, on top of the common identifiers, status and dates that DDGObiekt keeps. Most
 * members are plain get/set pairs over private fields. Sex is stored once as a nullable enum and
 * exposed as a one-letter code by the computed PlecString. PlecSlownik is a separate free string.
 * The two long constructors differ only in a trailing second surname, and Clone goes through the
 * longer one.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    public class DDGOsobaFiz : DDGObiekt, GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne.IIdentyfikatorIIP
    {        
        /// <summary>
        /// The parameterless constructor leaves every one of these fields null, so any value may be
        /// absent on a record built that way.
        /// </summary>
        private string _Imie;	
        private string _ImieDrugie;	
        private string _ImieOjca;	
        private string _ImieMatki;	
        private string _Nazwisko;	
        private string _Pesel;	
        private string _Nip;	
        /// <summary>
        /// Sex as a nullable enum. This is the only value that PlecString reads.
        /// </summary>
        private EPlec? _Plec;
        /// <summary>
        /// Despite its name, this field backs PlecSlownik, not PlecString. Nothing in this class
        /// derives it from _Plec.
        /// </summary>
        private string _PlecString;
        private long? _IdObywatelstwa;
        private string _KodObywatelstwa;
        private string _OpisObywatelstwa;
        private string _DokTozsamosci;
        private long? _idStatusuOsoby;
        private string _KodStatusuOsoby;
        private string _OpisStatusuOsoby;
        private string _Adres;
        private string _systemZrodlowy;
        private DateTime? _dataImportu;
        private string _nazwaGminy;
        private string _identyfikatorZrodlowy;
        private string _nazwiskoDrugie;

        /// <summary>
        /// Fixed for the class, so each instance reports EKlasaObiektu.OsobaFizyczna whatever its
        /// values.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.OsobaFizyczna; }
        }


        /// <summary>
        /// The three IIP members hold a namespace, a local id and a version timestamp with offset.
        /// Both constructors write these fields directly rather than going through the properties.
        /// </summary>
        private string _iipPrzestrzenNazw;
        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw; }
            set { _iipPrzestrzenNazw = value; }
        }

        private string _iipLokalnyId;
        [DataMember]
        public string IIPLokalnyId
        {
            get { return _iipLokalnyId; }
            set { _iipLokalnyId = value; }
        }

        private DateTimeOffset? _iipWersjaId;
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId; }
            set { _iipWersjaId = value; }
        }


        [DataMember]
        public long? IdStatusuOsoby
        {
            get { return _idStatusuOsoby; }
            set { _idStatusuOsoby = value; }
        }

        [DataMember]
        public string KodStatusuOsoby
        {
            get { return _KodStatusuOsoby; }
            set { _KodStatusuOsoby = value; }
        }

        [DataMember]	
        public string OpisStatusuOsoby
        {
            get { return _OpisStatusuOsoby; }
            set { _OpisStatusuOsoby = value; }
        }

        [DataMember]
        public string DokTozsamosci
        {
            get { return _DokTozsamosci; }
            set { _DokTozsamosci = value; }
        }

        [DataMember]
        public long? IdObywatelstwa
        {
            get { return _IdObywatelstwa; }
            set { _IdObywatelstwa = value; }
        }

        [DataMember]
        public string KodObywatelstwa
        {
            get { return _KodObywatelstwa; }
            set { _KodObywatelstwa = value; }
        }

        [DataMember]
        public string OpisObywatelstwa
        {
            get { return _OpisObywatelstwa; }
            set { _OpisObywatelstwa = value; }
        }

        /// <summary>
        /// Setting this also changes what PlecString returns, because that getter reads the same
        /// field.
        /// </summary>
        [DataMember]	
        public EPlec? Plec
        {
            get { return _Plec; }
            set { _Plec = value; }
        }

        /// <summary>
        /// Computed from _Plec. It returns null when no sex is set and "M" for EPlec.Mezcyzna. Any
        /// other EPlec value, including values added to the enum, maps to "K".
        /// </summary>
        [DataMember]
        public string PlecString
        {
            get
            {
                if (!_Plec.HasValue)
                    return null;

                switch (_Plec.Value)
                {
                    case EPlec.Mezcyzna:
                        return "M";
                    default:
                        return "K";
                }
            }
            // Assignments are discarded, so writing this member changes nothing. To change the
            // result, set Plec.
            set
            {
                //Ustawianie nie jest potrzebne, poniewaz tylko czyta atrybut z bazy                
            }
        }

        /// <summary>
        /// Independent of Plec and PlecString: the string is stored as given, with no conversion in
        /// either direction. Neither constructor takes it.
        /// </summary>
        [DataMember]
        public string PlecSlownik
        {
            get { return _PlecString; }
            set { _PlecString = value; }
        }	

        [DataMember]	
        public string Imie
        {
            get { return _Imie; }
            set { _Imie = value; }
        }

        [DataMember]	
        public string ImieDrugie
        {
            get { return _ImieDrugie; }
            set { _ImieDrugie = value; }
        }

        [DataMember]	
        public string ImieOjca
        {
            get { return _ImieOjca; }
            set { _ImieOjca = value; }
        }

        [DataMember]
        public string ImieMatki
        {
            get { return _ImieMatki; }
            set { _ImieMatki = value; }
        }

        [DataMember]
        public string Nazwisko
        {
            get { return _Nazwisko; }
            set { _Nazwisko = value; }
        }	

        [DataMember]	
        public string Pesel
        {
            get { return _Pesel; }
            set { _Pesel = value; }
        }

        [DataMember]	
        public string Nip
        {
            get { return _Nip; }
            set { _Nip = value; }
        }

        [DataMember]	
        public string Adres
        {
            get { return _Adres; }
            set { _Adres = value; }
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
        public string NazwaGminy
        {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }

        [DataMember]
        public string IdentyfikatorZrodlowy
        {
            get { return _identyfikatorZrodlowy; }
            set { _identyfikatorZrodlowy = value; }
        }

        [DataMember]
        public string NazwiskoDrugie
        {
            get { return _nazwiskoDrugie; }
            set { _nazwiskoDrugie = value; }
        }


        /// <summary>
        /// Leaves every field declared here null, so values are filled through the setters.
        /// </summary>
        public DDGOsobaFiz()
        {
        }

        /// <summary>
        /// Fills every value except NazwiskoDrugie, which stays null. The common values go to the
        /// DDGObiekt constructor and the rest are assigned here. Most parameters are strings, so
        /// the compiler will not catch two adjacent arguments swapped, such as imieOjca and
        /// imieMatki.
        /// </summary>
        public DDGOsobaFiz(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status,
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string imie,
            string imieDrugie, string imieOjca, string imieMatki, string nazwisko, string pesel, string nip,
            EPlec? plec, long? idObywatelstwa, string kodObywatelstwa, string opisObywatelstwa, string dokTozsamosci,
            long? idStatusuOsoby, string kodStatusuOsoby, string opisStatusuOsoby, string adres, string systemZrodlowy,
            DateTime? dataImportu, string nazwaGminy, string identyfikatorZrodlowy, string iipPrzestrzenNazw,
            string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
            zmianaWerId, zmianaArchId)
        {
            // Assigning through the properties gives the same result as writing the fields, since
            // each of these setters stores its value unchanged.
            Imie = imie;
            ImieDrugie = imieDrugie;
            ImieMatki = imieMatki;
            ImieOjca = imieOjca;
            Nazwisko = nazwisko;
            Pesel = pesel;
            Nip = nip;
            Plec = plec;
            IdObywatelstwa = idObywatelstwa;
            KodObywatelstwa = kodObywatelstwa;
            OpisObywatelstwa = opisObywatelstwa;
            DokTozsamosci = dokTozsamosci;
            IdStatusuOsoby = idStatusuOsoby;
            KodStatusuOsoby = kodStatusuOsoby;
            OpisStatusuOsoby = opisStatusuOsoby;
            Adres = adres;
            SystemZrodlowy = systemZrodlowy;
            DataImportu = dataImportu;
            NazwaGminy = nazwaGminy;
            IdentyfikatorZrodlowy = identyfikatorZrodlowy;
            // The IIP values go straight to their fields. Because the setters are plain, this
            // gives the same result as the property route above.
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        /// <summary>
        /// Same as the constructor above, with nazwiskoDrugie appended as the last parameter after
        /// zmianaArchId.
        /// </summary>
        public DDGOsobaFiz(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status,
            DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, string imie,
            string imieDrugie, string imieOjca, string imieMatki, string nazwisko, string pesel, string nip,
            EPlec? plec, long? idObywatelstwa, string kodObywatelstwa, string opisObywatelstwa, string dokTozsamosci,
            long? idStatusuOsoby, string kodStatusuOsoby, string opisStatusuOsoby, string adres, string systemZrodlowy,
            DateTime? dataImportu, string nazwaGminy, string identyfikatorZrodlowy, string iipPrzestrzenNazw,
            string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId, string nazwiskoDrugie)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien,
            zmianaWerId, zmianaArchId)
        {
            Imie = imie;
            ImieDrugie = imieDrugie;
            ImieMatki = imieMatki;
            ImieOjca = imieOjca;
            Nazwisko = nazwisko;
            Pesel = pesel;
            Nip = nip;
            Plec = plec;
            IdObywatelstwa = idObywatelstwa;
            KodObywatelstwa = kodObywatelstwa;
            OpisObywatelstwa = opisObywatelstwa;
            DokTozsamosci = dokTozsamosci;
            IdStatusuOsoby = idStatusuOsoby;
            KodStatusuOsoby = kodStatusuOsoby;
            OpisStatusuOsoby = opisStatusuOsoby;
            Adres = adres;
            SystemZrodlowy = systemZrodlowy;
            DataImportu = dataImportu;
            NazwaGminy = nazwaGminy;
            IdentyfikatorZrodlowy = identyfikatorZrodlowy;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
            // This is the only line in either constructor that sets the second surname.
            _nazwiskoDrugie = nazwiskoDrugie;
        }

        /// <summary>
        /// Uses the longer constructor, so NazwiskoDrugie is carried into the copy. PlecSlownik has
        /// no constructor parameter, so the copy leaves it null, while PlecString follows from the
        /// copied _Plec. Arguments must follow the constructor's parameter order exactly, because
        /// most of them are strings and a swap would still compile.
        /// </summary>
        public override object Clone()
        {
            return new DDGOsobaFiz(IdObiektu, _idInstancjiObiektu, _idPowiatu, base.Status, base.DataUtw, base.DataWer, base.DataArch,
                base.DataStanNaDzien, _Imie, _ImieDrugie, _ImieOjca, _ImieMatki, _Nazwisko, _Pesel, _Nip, _Plec,
                _IdObywatelstwa, _KodObywatelstwa, _OpisObywatelstwa, _DokTozsamosci, _idStatusuOsoby,
                _KodStatusuOsoby, _OpisStatusuOsoby, _Adres, _systemZrodlowy, _dataImportu, _nazwaGminy, _identyfikatorZrodlowy, _iipPrzestrzenNazw, _iipLokalnyId,
                _iipWersjaId, _zmianaWerId, _zmianaArchId, _nazwiskoDrugie);
        }
            
    }
}
