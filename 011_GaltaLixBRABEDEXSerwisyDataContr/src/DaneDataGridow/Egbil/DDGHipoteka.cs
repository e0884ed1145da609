/*
 * Carries one Hipoteka record as a data contract. Common object fields come from the DDGObiekt
 * base; this class adds Dzielnica, its own IdHipoteki, OznaczenieNieruchomosci, four Int64? areas,
 * a Geometry, the source system, the coordinate system name, an import date and the three IIP
 * identifier values. There is only the full constructor, so every instance made in code passes
 * through it. Clone copies an object by calling that constructor again with the current values,
 * and serialization carries only the [DataMember] properties.
 */
using System;
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    /// <summary>
    /// Obiekt hipoteka
    /// </summary>
    [DataContract]
    public class DDGHipoteka : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        #region Pola prywatne
        private string _dzielnica;
        private Int64? _idHipoteki;
        /// <summary>
        /// _idGminy has no property and no [DataMember], so it is not part of the serialized
        /// contract. It is set only in the constructor, from pIdGminy, and read only by Clone.
        /// </summary>
        private Int64? _idGminy;
        private string _oznaczenieNieruchomosci;
        /// <summary>
        /// The four areas are Int64?, so only whole values can be held; null means an area was not
        /// given.
        /// </summary>
        private Int64? _powEwid;
        private Int64? _powGeod;
        private Int64? _powEwidDzHip;
        private Int64? _powGeodDzHip;

        /// <summary>
        /// Stored as given, and Clone passes this same field value to the copy instead of making
        /// its own copy.
        /// </summary>
        private Geometry _geometria;

        /// <summary>
        /// _systemZrodlowy, _ukladWspolrzednych and _dataImportu are only stored and exposed;
        /// nothing in the class reads the coordinate system name to interpret Geometria.
        /// </summary>
        private string _systemZrodlowy;
        private string _ukladWspolrzednych;
        private DateTime? _dataImportu;

        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        /// <summary>
        /// DateTimeOffset?, so the version time keeps its offset; null means no version id.
        /// </summary>
        private DateTimeOffset? _iipWersjaId;
        #endregion

        /// <summary>
        /// The parameter order differs from the other DDG classes: pDzielnica comes first, before
        /// the base's values. pIdGminy fills the base constructor's third slot and is also kept in
        /// _idGminy. The four area parameters are consecutive Int64? values, so swapping two of
        /// them compiles and silently mixes them up.
        /// </summary>
        public DDGHipoteka(
            string pDzielnica,
            Int64? pIdObiektu,
            Int64? pIdInstancji,
            Int64? pIdGminy,
            EStatusObiektu? pStatus,
            DateTime? pDataUtw,
            DateTime? pDatawer,
            DateTime? pDataArch,
            DateTime? pDataStanuNaDzien,
            Int64? pIdHipoteki,
            string pOznaczenieNieruchomosci,
            Int64? pPowEwid,
            Int64? pPowGeod,
            Int64? pPowEwidDzHip,
            Int64? pPowGeodDzHip,

            Geometry geometria,

            string systemZrodlowy,
            string ukladWspolrzednych,
            DateTime? dataImportu,
            string iipPrzestrzenNazw,
            string iipLokalnyId,
            DateTimeOffset? iipWersjaId,
            Int64? zmianaWerId,
            Int64? zmianaArchId )
            : base(pIdObiektu, pIdInstancji, pIdGminy, pStatus, pDataUtw, pDatawer, pDataArch, pDataStanuNaDzien,
            zmianaWerId, zmianaArchId)
        {
            // Own fields are assigned directly with no validation, and null arguments are stored
            // as null.
            _dzielnica = pDzielnica;
            _idHipoteki = pIdHipoteki;

            _idGminy = pIdGminy;
            _oznaczenieNieruchomosci = pOznaczenieNieruchomosci;
            _powEwid = pPowEwid;
            _powGeod = pPowGeod;
            _powEwidDzHip = pPowEwidDzHip;
            _powGeodDzHip = pPowGeodDzHip;

            _geometria = geometria;

            this._systemZrodlowy = systemZrodlowy;
            this._ukladWspolrzednych = ukladWspolrzednych;
            this._dataImportu = dataImportu;
            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;

        }

		#region IIdentyfikatorIIP

        [DataMember]
        public string IIPPrzestrzenNazw
        {
            get { return _iipPrzestrzenNazw;}
            set { _iipPrzestrzenNazw = value;}
        }
        [DataMember]
        public string IIPLokalnyId
        {
            get { return _iipLokalnyId;}
            set { _iipLokalnyId = value;}
        }
        [DataMember]
        public DateTimeOffset? IIPWersjaId
        {
            get { return _iipWersjaId;}
            set { _iipWersjaId = value;}
        }

		#endregion IIdentyfikatorIIP

		#region Cechy

        /// <summary>
        /// Dzielnica
        /// </summary>
        [DataMember]
        public string Dzielnica
        {
            get { return _dzielnica; }
            set { _dzielnica = value; }
        }

        /// <summary>
        /// Id Hipoteki
        /// </summary>
        [DataMember]
        public Int64? IdHipoteki
        {
            get { return _idHipoteki; }
            set { _idHipoteki = value; }
        }

        /// <summary>
        /// Oznaczenie Nieruchomosci
        /// </summary>
        [DataMember]
        public string OznaczenieNieruchomosci
        {
            get { return _oznaczenieNieruchomosci; }
            set { _oznaczenieNieruchomosci = value; }
        }

        /// <summary>
        /// Powierzchnia Ewidencyjna
        /// </summary>
        [DataMember]
        public Int64? PowEwid
        {
            get { return _powEwid; }
            set { _powEwid = value; }
        }

        /// <summary>
        /// Powierzchnia Geodezyjna
        /// </summary>
        [DataMember]
        public Int64? PowGeod
        {
            get { return _powGeod; }
            set { _powGeod = value; }
        }

        /// <summary>
        /// Powierzchnia Ewidencyjna Działu Hipoteki
        /// </summary>
        [DataMember]
        public Int64? PowEwidDzHip
        {
            get { return _powEwidDzHip; }
            set { _powEwidDzHip = value; }
        }

        /// <summary>
        /// Powierzchnia Geodezyjna Działu Hipoteki
        /// </summary>
        [DataMember]
        public Int64? PowGeodDzHip
        {
            get { return _powGeodDzHip; }
            set { _powGeodDzHip = value; }
        }

		#endregion // Cechy

        #region IObiektGraficzny
        /// <summary>
        /// Współrzędne
        /// </summary>
        [DataMember]
        public Geometry Geometria
        {
            get { return _geometria; }
            set { _geometria = value; }
        }
		#endregion IObiektGraficzny
        
        #region Właściwości

        /// <summary>
        /// System zrodlowy
        /// </summary>
        [DataMember]
        public string SystemZrodlowy
        {
            get { return _systemZrodlowy; }
            set { _systemZrodlowy = value; }
        }

        /// <summary>
        /// Uklad wspolrzednych
        /// </summary>
        [DataMember]
        public string UkladWspolrzednych
        {
            get { return _ukladWspolrzednych; }
            set { _ukladWspolrzednych = value; }
        }

        /// <summary>
        /// Data importu
        /// </summary>
        [DataMember]
        public DateTime? DataImportu
        {
            get { return _dataImportu; }
            set { _dataImportu = value; }
        }
        #endregion Właściwości

        /// <summary>
        /// Klasa obiektu pobierana z bazy danych (readonly) 
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            // Fixed and read-only; not a [DataMember], so it is not transmitted, and a
            // deserialized DDGHipoteka reports Hipoteka from its type.
            get { return EKlasaObiektu.Hipoteka; }
        }

        /// <summary>
        /// Zwraca Clone obiektu
        /// </summary>
        /// <returns>Klon obiektu</returns>
        public override object Clone()
        {
            // Rebuilds the object through the constructor, so the arguments must follow its exact
            // order, with _dzielnica first. The object and instance ids are read through the
            // IdObiektu and IdInstancjiObiektu properties, and the other base values come from the
            // inherited fields. _idGminy goes into the base's third slot, as it did at
            // construction. A field added to the class needs a matching parameter, assignment and
            // argument here, or clones lose it.
            return new DDGHipoteka(
                this._dzielnica,
                this.IdObiektu,
                this.IdInstancjiObiektu,
                this._idGminy,
                this._status,
                this._dataUtw,
                this._dataWer,
                this._dataArch,
                this._dataStanNaDzien,
                this._idHipoteki,
                this._oznaczenieNieruchomosci,
                this._powEwid,
                this._powGeod,
                this._powEwidDzHip,
                this._powGeodDzHip,
                this._geometria,

                this._systemZrodlowy,
                this._ukladWspolrzednych,
                this._dataImportu,
                this._iipPrzestrzenNazw,
                this._iipLokalnyId,
                this._iipWersjaId,
                this._zmianaWerId,
                this._zmianaArchId);
        }
    }
}
