/*
 * Holds one document record as a data contract. Each [DataMember] property reads and writes its
 * own private backing field, declared at the end of the class, with no checks. The full
 * constructor passes the values common to all objects to the DDGObiekt base constructor and sets
 * the rest itself. Clone feeds the current backing fields, including the base-class ones, back
 * into that same constructor and then sets IdHistori, which the constructor does not take.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;
using System.Xml.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    /// <summary>
    /// Dane dokumentu
    /// </summary>
    [DataContract]
    public class DDGDokument : DDGObiekt, IIdentyfikatorIIP
    {
        /// <summary>
        /// Returns the constant Dokument for every instance.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Dokument; }
        }

        /// <summary>
        /// The three IIP values live in their own fields. The constructor writes those fields
        /// directly, which has the same effect as the setters because the setters only assign.
        /// </summary>
        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get { return this._iipPrzestrzenNazw; }
            set { this._iipPrzestrzenNazw = value; }
        }

        [DataMember]
        public string IIPLokalnyId
        {
            get { return this._iipLokalnyId; }
            set { this._iipLokalnyId = value; }
        }

        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return this._iipWersjaId; }
            set { this._iipWersjaId = value; }
        }

        /// <summary>
        /// KodRodzaju, IdRodzDok and OpisRodzaju, like IdKatDok and OpisKategorii, are stored side
        /// by side with no link between them. Changing an id leaves the matching code and
        /// description as they were.
        /// </summary>
        [DataMember]
        public string KodRodzaju
        {
            get { return _kodRodzaju; }
            set { _kodRodzaju = value; }
        }

        [DataMember]
        public long? IdGminy
        {
            get { return this._idGminy; }
            set { this._idGminy = value; }
        }

        [DataMember]
        public string NrKanc
        {
            get { return _nrKanc; }
            set { _nrKanc = value; }
        }

        [DataMember]
        public long? IdRodzDok
        {
            get { return this._idRodzDok; }
            set { this._idRodzDok = value; }
        }

        [DataMember]
        public string OpisRodzaju
        {
            get { return _opisRodzaju; }
            set { _opisRodzaju = value; }
        }

        [DataMember]
        public long? IdKatDok
        {
            get { return this._idKatDok; }
            set { this._idKatDok = value; }
        }

        /// <summary>
        /// Backed by the field _opisKatagorii, and Clone reads the value under that name.
        /// </summary>
        [DataMember]
        public string OpisKategorii
        {
            get { return _opisKatagorii; }
            set { _opisKatagorii = value; }
        }

        [DataMember]
        public string Sygnatura
        {
            get { return this._sygnatura; }
            set { this._sygnatura = value; }
        }

        [DataMember]
        public DateTime? DataWystawienia
        {
            get { return this._dataWystawienia; }
            set { this._dataWystawienia = value; }
        }

        [DataMember]
        public DateTime? DataWplywu
        {
            get { return this._dataWplywu; }
            set { this._dataWplywu = value; }
        }

        [DataMember]
        public long? IdWystawiajacego
        {
            get { return this._idWystawiajacego; }
            set { this._idWystawiajacego = value; }
        }

        [DataMember]
        public string Wystawiajacy
        {
            get { return this._wystawiajacy; }
            set { this._wystawiajacy = value; }
        }

        [DataMember]
        public string OpisDokumentu
        {
            get { return this._opisDokumentu; }
            set { this._opisDokumentu = value; }
        }

        [DataMember]
        public string SystemZrodlowy
        {
            get { return this._systemZrodlowy; }
            set { this._systemZrodlowy = value; }
        }

        [DataMember]
        public DateTime? DataImportu
        {
            get { return this._dataImportu; }
            set { this._dataImportu = value; }
        }

        [DataMember]
        public string Dzielnica
        {
            get { return this._dzielnica; }
            set { this._dzielnica = value; }
        }

        /// <summary>
        /// IdHistori, backed by _idHistorii, is the one value the full constructor does not accept.
        /// Only the setter or an object initializer fills it, which is why Clone sets it after
        /// construction.
        /// </summary>
        [DataMember]
        public long? IdHistori
        {
            get { return this._idHistorii; }
            set { this._idHistorii = value; }
        }

        /// <summary>
        /// Leaves every field declared in this class null.
        /// </summary>
        public DDGDokument() { }
        /// <summary>
        /// Takes its arguments by position. The first eight and the last two go to the base
        /// constructor, and the rest fill this class's fields. An object built this way has a null
        /// IdHistori until that is set separately.
        /// </summary>
        public DDGDokument(long? idObiektu, long? idInstancji, long? idPowiatu, EStatusObiektu? status, DateTime? dataUtw, DateTime? datawer, DateTime? dataArch, DateTime? dataStanuNaDzien, long? idGminy, string nrKanc, long? idRodzDok, string kodRodzaju, string opisRodzaju, long? idKatDok, string opisKategorii, string sygnatura, DateTime? dataWystawienia, DateTime? dataWplywu, long? idWystawiajacego, string wystawiajacy, string opisDokumentu, string systemZrodlowy, string dzielnica, DateTime? dataImportu, string iipPrzestrzenNazw, string iipLokalnyId, DateTimeOffset? iipWersjaId, long? zmianaWerId, long? zmianaArchId)
            : base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId)
        {
            this.IdGminy = idGminy;
            this.DataWplywu = dataWplywu;
            this.DataWystawienia = dataWystawienia;
            this.OpisDokumentu = opisDokumentu;
            this.NrKanc = nrKanc;

            this.IdRodzDok = idRodzDok;
            this.KodRodzaju = kodRodzaju;
            this.OpisRodzaju = opisRodzaju;

            this.Sygnatura = sygnatura;

            this.IdKatDok = idKatDok;
            this.OpisKategorii = opisKategorii;

            this.IdWystawiajacego = idWystawiajacego;
            this.Wystawiajacy = wystawiajacy;

            this.SystemZrodlowy = systemZrodlowy;
            this.DataImportu = dataImportu;
            this.Dzielnica = dzielnica;

            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;
        }

		#region ICloneable<DDGDokument> Members
        /// <summary>
        /// Funkcja tworzy kopie obiektu, wykorzystywana tylko do wyswietlania
        /// UWAGA: Aby uniknac problemow z cofaniem transakcji, w klasie nie stosuj kopiowania obiektow
        /// </summary>
        public override object Clone()
		{
			// Named arguments bind each field to its parameter by name, so the long list can't
			// shift by position; for example, _opisKatagorii lands in opisKategorii. The
			// initializer then sets IdHistori, which would otherwise stay null in the copy. A new
			// field has to be added both to the constructor and here to be copied.
			return new DDGDokument(
				idObiektu: _idObiektu,
				idInstancji: _idInstancjiObiektu,
				idPowiatu: _idPowiatu,
				status: _status,
				dataUtw: _dataUtw,
				datawer: _dataWer,
				dataArch: _dataArch,
				dataStanuNaDzien: _dataStanNaDzien,
				idGminy: _idGminy,
				nrKanc: _nrKanc,
				idRodzDok: _idRodzDok,
				kodRodzaju: _kodRodzaju,
				opisRodzaju: _opisRodzaju,
				idKatDok: _idKatDok,
				opisKategorii: _opisKatagorii,
				sygnatura: _sygnatura,
				dataWystawienia: _dataWystawienia,
				dataWplywu: _dataWplywu,
				idWystawiajacego: _idWystawiajacego,
				wystawiajacy: _wystawiajacy,
				opisDokumentu: _opisDokumentu,
				systemZrodlowy: _systemZrodlowy,
				dzielnica: _dzielnica,
				dataImportu: _dataImportu,
				iipPrzestrzenNazw: _iipPrzestrzenNazw,
				iipLokalnyId: _iipLokalnyId,
				iipWersjaId: _iipWersjaId,
				zmianaWerId: _zmianaWerId,
				zmianaArchId:  _zmianaArchId
			) { IdHistori = _idHistorii };
		}
		#endregion ICloneable<DDGDokument> Members

        #region private fields

        /// <summary>
        /// Backing fields for the properties above. Each property touches only its own field, so
        /// the constructor and Clone can use fields and properties interchangeably.
        /// </summary>
        private string _nrKanc;
        private long? _idRodzDok;
        private string _kodRodzaju;
        private string _opisRodzaju;
        private long? _idKatDok;
        private string _opisKatagorii;
        private string _sygnatura;
        private DateTime? _dataWystawienia;
        private DateTime? _dataWplywu;
        private long? _idWystawiajacego;
        private string _wystawiajacy;
        private string _opisDokumentu;
        private long? _idGminy;
        private string _systemZrodlowy;
        private DateTime? _dataImportu;
        private string _dzielnica;
		private string _iipPrzestrzenNazw;
		private string _iipLokalnyId;
		private DateTimeOffset? _iipWersjaId;
        private long? _idHistorii;
        #endregion private fields
    }
}
