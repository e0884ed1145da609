/*
 * Holds one row of the journal grid as a data contract whose properties each wrap a private
 * backing field, so the full constructor, the getters and Clone all work on the same fields. The
 * three IIP properties implement IIdentyfikatorIIP. Clone rebuilds the object by passing the
 * inherited DDGObiekt fields and every field declared here back through the 30-parameter
 * constructor, in its parameter order. The parameterless constructor leaves all local fields at
 * their defaults, except _dataImportu.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Widok dzienników zgłoszeń
    /// </summary>
    [DataContract]
    public class DDGDziennikZgloszen : DDGObiekt, GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne.IIdentyfikatorIIP
    {
        /// <summary>
        /// These backing fields are the only store for their properties, and Clone reads them
        /// directly. A new field must therefore be added to the constructor and to Clone as well,
        /// or copies lose it.
        /// </summary>
        private Int64? _IdGminy;
        private String _NazwaGminy;
        private Int64? _NrDziennikaZgl;
        private Int32? _RokDziennikaZgl;
        private DateTime? _DataRejestracji;
        private Int64? _IdRodzZmiany;
        private String _OpisRodzZmiany;
        private String _OpisDziennikaZgloszen;
        private String _OpisZmiany;
        private Int64? _IdTypuWnioskuZmian;
        private DateTime? _DataAkceptacji;
        private DateTime? _DataZawOZm;
        private Int64? _IdJednProw;
        private Int64? _IdDzKorygowany;
        private String _systemZrodlowy;
        private Boolean? _CzyZmiany;
        private String _iipPrzestrzenNazw;
        private String _iipLokalnyId;
        private DateTimeOffset? _iipWersjaId;
        
        /// <summary>
        /// Unlike the properties below, this override carries no [DataMember] in this class; it
        /// always returns EKlasaObiektu.DziennikZgloszen.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.DziennikZgloszen; }
        }

        #region IIdentyfikatorIIP Members

        [DataMember]
        public String IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw; }
            set { _iipPrzestrzenNazw = value; }
        }
        [DataMember]
        public String IIPLokalnyId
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

        #endregion
        [DataMember]
        public bool? CzyZmiany
        {
            get { return _CzyZmiany; }
            set { _CzyZmiany = value; }
        }
        [DataMember]
        public Int64? IdDzKorygowany
        {
            get { return _IdDzKorygowany; }
            set { _IdDzKorygowany = value; }
        }
        [DataMember]
        public Int64? IdJednProw
        {
            get { return _IdJednProw; }
            set { _IdJednProw = value; }
        }
        /// <summary>
        /// The property DataZawOzm, the field _DataZawOZm and the constructor argument dataZamOZm
        /// hold one value; the serialized element takes the property's spelling.
        /// </summary>
        [DataMember]
        public DateTime? DataZawOzm
        {
            get { return _DataZawOZm; }
            set { _DataZawOZm = value; }
        }
        [DataMember]
        public DateTime? DataAkceptacji
        {
            get { return _DataAkceptacji; }
            set { _DataAkceptacji = value; }
        }
        [DataMember]
        public Int64? IdTypuWnioskuZmian
        {
            get { return _IdTypuWnioskuZmian; }
            set { _IdTypuWnioskuZmian = value; }
        }
        [DataMember]
        public Int64? IdGminy
        {
            get { return _IdGminy; }
            set { _IdGminy = value; }
        }
        [DataMember]
        public String NazwaGminy
        {
            get { return _NazwaGminy; }
            set { _NazwaGminy = value; }
        }
        [DataMember]
        public Int64? NrDziennikaZgl
        {
            get { return _NrDziennikaZgl; }
            set { _NrDziennikaZgl = value; }
        }
        [DataMember]
        public Int32? RokDziennikaZgl
        {
            get { return _RokDziennikaZgl; }
            set { _RokDziennikaZgl = value; }
        }
        [DataMember]
        public DateTime? DataRejestracji
        {
            get { return _DataRejestracji; }
            set { _DataRejestracji = value; }
        }
        [DataMember]
        public Int64? IdRodzZmiany
        {
            get { return _IdRodzZmiany; }
            set { _IdRodzZmiany = value; }
        }
        [DataMember]
        public String OpisRodzZmiany
        {
            get { return _OpisRodzZmiany; }
            set { _OpisRodzZmiany = value; }
        }
        [DataMember]
        public String OpisDziennikaZgloszen
        {
            get { return _OpisDziennikaZgloszen; }
            set { _OpisDziennikaZgloszen = value; }
        }
        [DataMember]
        public String OpisZmiany
        {
            get { return _OpisZmiany; }
            set { _OpisZmiany = value; }
        }
        [DataMember]
        public String SystemZrodlowy
        {
            get { return _systemZrodlowy; }
            set { _systemZrodlowy = value; }
        }

        /// <summary>
        /// The initializer sets default(DateTime), which is DateTime.MinValue and not null. After
        /// the parameterless constructor, DataImportu therefore reads DateTime.MinValue until it is
        /// set. The full constructor overwrites the field with its argument, which may be null.
        /// </summary>
        private DateTime? _dataImportu = default(DateTime);
        [DataMember]
        public DateTime? DataImportu
        {
            get { return _dataImportu; }
            set { _dataImportu = value; }
        }


        /// <summary>
        /// Runs the parameterless DDGObiekt constructor and assigns nothing here, so only the
        /// initializer of _dataImportu applies.
        /// </summary>
        public DDGDziennikZgloszen()
            : base() { }

        /// <summary>
        /// The first eight arguments and the last two go to DDGObiekt; the rest are copied one to
        /// one into the fields. Many adjacent parameters share a type, in runs of String, Int64?
        /// and DateTime?. A swapped argument therefore compiles and shows up only as wrong data.
        /// </summary>
        public DDGDziennikZgloszen(Int64? idObiektu, Int64? idInstancji, Int64? idPowiatu, EStatusObiektu? status,
                                   DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien,
                                   Int64? idGminy, String nazwaGminy, Int64? nrDziennikaZgl, Int32? rokDziennikaZgl, DateTime? dataRejestracji,
                                   Int64? idRodzZmiany, String opisRodzZmiany, String opisDziennikaZgloszen, String opisZmiany,
                                   Int64? idTypuWnioskuZmian, DateTime? dataAkceptacji, DateTime? dataZamOZm, Int64? idJednProw, Int64? idDzKorygowany,
                                   Boolean? czyZmiany, String systemZrodlowy, DateTime? dataImportu,
                                   string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId,
                                   Int64? zmianaWerId, Int64? zmianaArchId) :
            base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            _IdGminy = idGminy;
            _NazwaGminy = nazwaGminy;
            _NrDziennikaZgl = nrDziennikaZgl;
            _RokDziennikaZgl = rokDziennikaZgl;
            _DataRejestracji = dataRejestracji;
            _IdRodzZmiany = idRodzZmiany;
            _OpisRodzZmiany = opisRodzZmiany;
            _OpisDziennikaZgloszen = opisDziennikaZgloszen;
            _OpisZmiany = opisZmiany;
            _IdTypuWnioskuZmian = idTypuWnioskuZmian;
            _DataAkceptacji = dataAkceptacji;
            _DataZawOZm = dataZamOZm;
            _IdJednProw = idJednProw;
            _IdDzKorygowany = idDzKorygowany;
            _CzyZmiany = czyZmiany;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }

        /// <summary>
        /// Passes the inherited protected fields (_idObiektu through _dataStanNaDzien, then
        /// _zmianaWerId and _zmianaArchId) together with this class's fields, exactly in the
        /// constructor's order. For example, _DataZawOZm must sit in the dataZamOZm slot, between
        /// _DataAkceptacji and _IdJednProw.
        /// </summary>
        public override object Clone()
        {
            return new DDGDziennikZgloszen(_idObiektu, _idInstancjiObiektu, _idPowiatu, _status, _dataUtw, _dataWer, _dataArch, _dataStanNaDzien,
                                           _IdGminy, _NazwaGminy, _NrDziennikaZgl, _RokDziennikaZgl, _DataRejestracji,
                                           _IdRodzZmiany, _OpisRodzZmiany, _OpisDziennikaZgloszen, _OpisZmiany,
                                           _IdTypuWnioskuZmian, _DataAkceptacji, _DataZawOZm, _IdJednProw, _IdDzKorygowany,
                                           _CzyZmiany, _systemZrodlowy, _dataImportu,
                                           _iipPrzestrzenNazw, _iipLokalnyId, _iipWersjaId,
                                           _zmianaWerId, _zmianaArchId
                                           );
        }
    }
}
