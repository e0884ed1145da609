/*
 * Carries one Dzierzawa record as a data contract. The common object fields come from the
 * DDGObiekt base; this class adds descriptive text, Regon and Lpis numbers, a date range, the
 * registration unit's id, number and kind, obręb and gmina names and codes, the source system, an
 * import date, a ground area and the three IIP identifier values. It has no geometry and does not
 * implement IObiektGraficzny. Objects are built either field by field through the parameterless
 * constructor and the setters, or in one step through the full constructor. Clone copies an object
 * by feeding every field back into that full constructor.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    /// <summary>
    /// Only [DataMember] properties are serialized; KlasaObiektu has neither that attribute nor a
    /// setter, so the receiver gets it from the concrete type.
    /// </summary>
    [DataContract]
	public class DDGDzierzawa : DDGObiekt, IIdentyfikatorIIP
    {
        #region Pola prywatne

        private string _Identyfikator;
        private string _OpisRodzGosp;
        /// <summary>
        /// Regon is held as a string, so leading zeros survive and no format is checked.
        /// </summary>
        private string _Regon;
        /// <summary>
        /// Set from the constructor parameter named lpis and exposed as NrLpis.
        /// </summary>
        private Int64? _nrLpis;
        private string _OpisPrawa;
        /// <summary>
        /// DataDoDnia and DataOdDnia are both DateTime?, and the constructor takes dataDoDnia
        /// before dataOdDnia. Nothing ties the two together, so either may be null or fall after
        /// the other.
        /// </summary>
        private DateTime? _DataDoDnia;
        private DateTime? _DataOdDnia;
        private Int64? _IdJednRej;
        private Int64? _NrJednRej;
        /// <summary>
        /// Nullable enum: null stands for no kind given, and any ERodzJednRej value is accepted.
        /// </summary>
        private ERodzJednRej? _RodzajJednRej;
        private string _NazwaObrebu;
        private string _KodObrebu;
        private string _NazwaGminy;
        private string _KodTerytGminy;
        private string _systemZrodlowy;
        private DateTime? _dataImportu;
        /// <summary>
        /// Held as decimal?, so the class applies no floating-point rounding to the value; null
        /// means no area was given.
        /// </summary>
        private decimal? _powGruntow;
        private string _iipPrzestrzenNazw;
        private string _iipLokalnyId;
        /// <summary>
        /// DateTimeOffset? keeps the version time's UTC offset along with it; null means no version
        /// id was given.
        /// </summary>
        private DateTimeOffset? _iipWersjaId;

        #endregion //Pola prywatne

        #region Właściwości

        /// <summary>
        /// Read-only and fixed per type, so code can tell this record from other DDGObiekt
        /// subclasses.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.Dzierzawa; }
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

        #endregion

        [DataMember]
        public string Identyfikator
        {
            get { return _Identyfikator; }
            set { _Identyfikator = value; }
        }

        [DataMember]
        public string OpisRodzGosp
        {
            get { return _OpisRodzGosp; }
            set { _OpisRodzGosp = value; }
        }

        [DataMember]
        public string Regon
        {
            get { return _Regon; }
            set { _Regon = value; }
        }

        [DataMember]
        public Int64? NrLpis
        {
            get { return _nrLpis; }
            set { _nrLpis = value; }
        }

        [DataMember]
        public string OpisPrawa
        {
            get { return _OpisPrawa; }
            set { _OpisPrawa = value; }
        }

        [DataMember]
        public DateTime? DataDoDnia
        {
            get { return _DataDoDnia; }
            set { _DataDoDnia = value; }
        }

        [DataMember]
        public DateTime? DataOdDnia
        {
            get { return _DataOdDnia; }
            set { _DataOdDnia = value; }
        }

        [DataMember]
        public Int64? IdJednRej
        {
            get { return _IdJednRej; }
            set { _IdJednRej = value; }
        }

        [DataMember]
        public Int64? NrJednRej
        {
            get { return _NrJednRej; }
            set { _NrJednRej = value; }
        }

        [DataMember]
        public ERodzJednRej? RodzajJednRej
        {
            get { return _RodzajJednRej; }
            set { _RodzajJednRej = value; }
        }

        [DataMember]
        public string NazwaGminy
        {
            get { return _NazwaGminy; }
            set { _NazwaGminy = value; }
        }

        [DataMember]
        public string KodTerytGminy
        {
            get { return _KodTerytGminy; }
            set { _KodTerytGminy = value; }
        }

        [DataMember]
        public string NazwaObrebu
        {
            get { return _NazwaObrebu; }
            set { _NazwaObrebu = value; }
        }

        [DataMember]
        public string KodObrebu
        {
            get { return _KodObrebu; }
            set { _KodObrebu = value; }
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
        public decimal? PowGruntow
        {
            get { return _powGruntow; }
            set { _powGruntow = value; }
        }

        #endregion //Właściwości

        #region Konstruktory

        /// <summary>
        /// Parameters one to eight and the last two go to the DDGObiekt base; the rest fill this
        /// class's fields one to one. Several runs share a type: idJednRej and nrJednRej are both
        /// Int64?, and nazwaObrebu, kodObrebu, nazwaGminy and kodTerytGminy are four strings. A
        /// swapped argument therefore compiles and silently lands in the wrong property.
        /// </summary>
        public DDGDzierzawa(Int64? idObiektu, 
                            Int64? idInstancji, 
                            Int64? idPowiatu, 
                            EStatusObiektu? status, 
                            DateTime? dataUtw, 
                            DateTime? datawer, 
                            DateTime? dataArch, 
                            DateTime? dataStanuNaDzien,
                            string identyfikator,
                            string opisRodzGosp,
                            string regon,
                            Int64? lpis,
                            string opisPrawa,
                            DateTime? dataDoDnia,
                            DateTime? dataOdDnia,
                            Int64? idJednRej,
                            Int64? nrJednRej,
                            ERodzJednRej? rodzajJednRej,
                            string nazwaObrebu,
                            string kodObrebu,
                            string nazwaGminy,
                            string kodTerytGminy,
                            string systemZrodlowy,
                            DateTime? dataImportu,
                            decimal? powGruntow,
                            string iipPrzestrzenNazw,
                            string iipLokalnyId, 
                            DateTimeOffset? iipWersjaId,
                            Int64? zmianaWerId,
                            Int64? zmianaArchId) : 
						base(idObiektu, idInstancji, idPowiatu, status, dataUtw, datawer, dataArch, dataStanuNaDzien, zmianaWerId, zmianaArchId) 
        {
            // Fields are set directly with no validation, and a null argument is kept as null.
            _Identyfikator = identyfikator;
            _OpisRodzGosp = opisRodzGosp;
            _Regon = regon;
            _nrLpis = lpis;
            _OpisPrawa = opisPrawa;
            _DataDoDnia = dataDoDnia;
            _DataOdDnia = dataOdDnia;
            _IdJednRej = idJednRej;
            _NrJednRej = nrJednRej;
            _RodzajJednRej = rodzajJednRej;
            _NazwaObrebu = nazwaObrebu;
            _KodObrebu = kodObrebu;
            _NazwaGminy = nazwaGminy;
            _KodTerytGminy = kodTerytGminy;
            _systemZrodlowy = systemZrodlowy;
            _dataImportu = dataImportu;
            _powGruntow = powGruntow;
            _iipPrzestrzenNazw = iipPrzestrzenNazw;
            _iipLokalnyId = iipLokalnyId;
            _iipWersjaId = iipWersjaId;
        }
        /// <summary>
        /// The body is empty and only base() runs, so every field of this class stays null until
        /// the setters fill it.
        /// </summary>
        public DDGDzierzawa():base()
		{			
		}

        #endregion //Konstruktory

        #region Metody

        /// <summary>
        /// Zwraca Clone obiektu
        /// </summary>
        /// <returns>Klon obiektu</returns>
        public override object Clone ()
		{
			
			// Builds the copy through the full constructor, passing the inherited protected fields
			// first in base order and then this class's fields in parameter order. No deeper copy
			// is made, and reference values are passed as they are. A new field must be added to
			// the constructor and to this list together, otherwise clones silently drop it.
			return new DDGDzierzawa(this._idObiektu, 
                                    this._idInstancjiObiektu, 
                                    this._idPowiatu, 
                                    this._status, 
                                    this._dataUtw, 
                                    this._dataWer, 
                                    this._dataArch, 
                                    this._dataStanNaDzien,
                                    this._Identyfikator,
                                    this._OpisRodzGosp,
                                    this._Regon,
                                    this._nrLpis,
                                    this._OpisPrawa,
                                    this._DataDoDnia,
                                    this._DataOdDnia,
                                    this._IdJednRej,
                                    this._NrJednRej,
                                    this._RodzajJednRej,
                                    this._NazwaObrebu,
                                    this._KodObrebu,
                                    this._NazwaGminy,
                                    this._KodTerytGminy,
                                    this._systemZrodlowy,
                                    this._dataImportu,
                                    this._powGruntow,
                                    this._iipPrzestrzenNazw,
                                    this._iipLokalnyId, 
                                    this._iipWersjaId,
                                    this._zmianaWerId,
                                    this._zmianaArchId);
		}

		#endregion //Metody
    }
}
