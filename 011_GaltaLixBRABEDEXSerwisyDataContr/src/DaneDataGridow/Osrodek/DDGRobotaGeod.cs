/*
 * Carries one record of nullable values on top of the shared DDGObiekt fields: names, ids,
 * numbers, nine DateTime dates, a Geometry and three IIP identifier members. It reports
 * EKlasaObiektu.RobotaGeod as its KlasaObiektu. The full constructor passes ten values to
 * DDGObiekt and stores the rest in its own fields. The empty constructor is the one
 * DDGRezerwacja.DaneRobotyGeodezyjnej calls to create a blank instance. Clone rebuilds the object
 * by feeding every listed base and own field back through the full constructor, so the constructor
 * and Clone must change together.
 */
using System;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Clone reads the DDGObiekt fields _idObiektu, _idInstancjiObiektu, _idPowiatu, _status,
    /// _dataUtw, _dataWer, _dataArch, _dataStanNaDzien, _zmianaWerId and _zmianaArchId directly.
    /// </summary>
    [DataContract]
    public class DDGRobotaGeod : DDGObiekt, IObiektGraficzny, IIdentyfikatorIIP
    {
        /// <summary>
        /// Own state only. Each field is null until the full constructor or its setter assigns it,
        /// and no setter validates its value or touches another field.
        /// </summary>
        private String                  _nazwaGminy;       
        private Nullable<Int64>         _idGminy;
        private Nullable<Int64>         _idOperatora;
        /// <summary>
        /// Separate from the IdTrans and Uwagi of a DDGRezerwacja that nests this object; setting
        /// one does not change the other.
        /// </summary>
        private Nullable<Int64>         _idTrans;
        /// <summary>
        /// KERG is kept as text and Rok as a nullable Int64. Nothing here parses, combines or
        /// checks them.
        /// </summary>
        private String                  _KERG;
        private Nullable<Int64>         _Rok;
        private String                  _nrZamowienia;
        private String                  _nrZbioruDokumentow;
        private Nullable<DateTime>      _dataZgloszenia;
        private Nullable<DateTime>      _dataRejestracji;
        private String                  _polozenie;
        private String                  _grupaAsortymentowa;
        private Nullable<Int64>         _idGrupyAsortymentowej;
        private String                  _asortyment;
        private Nullable<Int64>         _idAsortymentu;
        private Nullable<Int64>         _idZglaszajacego;
        private Nullable<ETrybRoboty>   _trybRoboty;
        private String                  _wykonawca;
        private Nullable<DateTime>      _dataZakonczenia;
        private Nullable<DateTime>      _dataPrzyjeciaDoZasobu;
        /// <summary>
        /// Free text rather than an enum like TrybRoboty, so any string is kept unchanged.
        /// </summary>
        private String                  _statusZglosznia;
        private String                  _operator;
        private Nullable<DateTime>      _dataOstatniejModyfikacji;
        private Nullable<DateTime>      _dataWplywuDoKontroli;
        private Nullable<DateTime>      _dataKontroli;
        private Nullable<DateTime>      _dataPrzekazaniaDoPrzyjeciaDoZasobu;
        private Nullable<DateTime>      _dataOddaniaDoPoprawy;
        private String                  _uwagi;
        /// <summary>
        /// Exposed as a DataMember like the scalar members. Clone passes it on as held and builds
        /// no new geometry of its own.
        /// </summary>
        private Geometry                _geometria;
        private String                  _iipPrzestrzenNazw;
        private String                  _iipLokalnyId;
        /// <summary>
        /// A DateTimeOffset, unlike the DateTime members, so it keeps its UTC offset through
        /// DataContractSerializer and through Clone.
        /// </summary>
        private Nullable<DateTimeOffset> _iipWersjaId;
        
        /// <summary>
        /// Fixed value with no field or setter, so every instance returns the same value, clones
        /// and blank instances included. It carries no [DataMember] here.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.RobotaGeod; }
        }

        /// <summary>
        /// The three IIP members come from the constructor parameters iipPrzestrzenNazw,
        /// iipLokalnyId and iipWersjaId. They are stored unchecked and independently of each other.
        /// </summary>
        [DataMember]
        public String IIPPrzestrzenNazw
        {
            get
            {
                return _iipPrzestrzenNazw;
            }

            set
            {
                _iipPrzestrzenNazw = value;
            }
        }

        [DataMember]
        public String IIPLokalnyId
        {
            get
            {
                return _iipLokalnyId;
            }

            set
            {
                _iipLokalnyId = value;
            }
        }

        [DataMember]
        public Nullable<DateTimeOffset> IIPWersjaId
        {
            get
            {
                return _iipWersjaId;
            }
            set
            {
                _iipWersjaId = value;
            }
        }

        /// <summary>
        /// No null check here: an instance built without geometry, such as the blank one a
        /// reservation creates, returns null.
        /// </summary>
        [DataMember]
        public Geometry Geometria
        {
            get
            {
                return _geometria;
            }
            set
            {
                _geometria = value;
            }
        }

        /// <summary>
        /// Each name and its id (NazwaGminy with IdGminy, GrupaAsortymentowa with
        /// IdGrupyAsortymentowej, Asortyment with IdAsortymentu, Operator with IdOperatora) is
        /// stored separately, and nothing here keeps a pair consistent.
        /// </summary>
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
        public Nullable<Int64> IdGminy
        {
            get
            {
                return _idGminy;
            }

            set
            {
                _idGminy = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdOperatora
        {
            get
            {
                return _idOperatora;
            }

            set
            {
                _idOperatora = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdTrans
        {
            get
            {
                return _idTrans;
            }

            set
            {
                _idTrans = value;
            }
        }

        [DataMember]
        public String KERG
        {
            get
            {
                return _KERG;
            }

            set
            {
                _KERG = value;
            }
        }

        [DataMember]
        public Nullable<Int64> Rok
        {
            get
            {
                return _Rok;
            }

            set
            {
                _Rok = value;
            }
        }

        [DataMember]
        public String NrZamowienia
        {
            get
            {
                return _nrZamowienia;
            }

            set
            {
                _nrZamowienia = value;
            }
        }

        [DataMember]
        public String NrZbioruDokumentow
        {
            get
            {
                return _nrZbioruDokumentow;
            }

            set
            {
                _nrZbioruDokumentow = value;
            }
        }

        /// <summary>
        /// None of the nine date members is set or ordered by code here. For example, a
        /// DataKontroli earlier than DataWplywuDoKontroli is accepted as given.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DataZgloszenia
        {
            get
            {
                return _dataZgloszenia;
            }

            set
            {
                _dataZgloszenia = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataRejestracji
        {
            get
            {
                return _dataRejestracji;
            }

            set
            {
                _dataRejestracji = value;
            }
        }

        [DataMember]
        public String Polozenie
        {
            get
            {
                return _polozenie;
            }

            set
            {
                _polozenie = value;
            }
        }

        [DataMember]
        public String GrupaAsortymentowa
        {
            get
            {
                return _grupaAsortymentowa;
            }

            set
            {
                _grupaAsortymentowa = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdGrupyAsortymentowej
        {
            get
            {
                return _idGrupyAsortymentowej;
            }

            set
            {
                _idGrupyAsortymentowej = value;
            }
        }

        [DataMember]
        public String Asortyment
        {
            get
            {
                return _asortyment;
            }

            set
            {
                _asortyment = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdAsortymentu
        {
            get
            {
                return _idAsortymentu;
            }

            set
            {
                _idAsortymentu = value;
            }
        }

        [DataMember]
        public Nullable<Int64> IdZglaszajacego
        {
            get
            {
                return _idZglaszajacego;
            }

            set
            {
                _idZglaszajacego = value;
            }
        }

        /// <summary>
        /// Uses the same ETrybRoboty as the derived reservations, but it is a separate field that
        /// is not synchronised with theirs.
        /// </summary>
        [DataMember]
        public Nullable<ETrybRoboty> TrybRoboty
        {
            get
            {
                return _trybRoboty;
            }

            set
            {
                _trybRoboty = value;
            }
        }

        [DataMember]
        public String Wykonawca
        {
            get
            {
                return _wykonawca;
            }

            set
            {
                _wykonawca = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataZakonczenia
        {
            get
            {
                return _dataZakonczenia;
            }

            set
            {
                _dataZakonczenia = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataPrzyjeciaDoZasobu
        {
            get
            {
                return _dataPrzyjeciaDoZasobu;
            }

            set
            {
                _dataPrzyjeciaDoZasobu = value;
            }
        }

        /// <summary>
        /// Serialized under this exact property name, as every member is, so any rename changes the
        /// name clients see.
        /// </summary>
        [DataMember]
        public String StatusZglosznia
        {
            get
            {
                return _statusZglosznia;
            }

            set
            {
                _statusZglosznia = value;
            }
        }

        [DataMember]
        public String Operator
        {
            get
            {
                return _operator;
            }

            set
            {
                _operator = value;
            }
        }

        /// <summary>
        /// No setter in this class stamps this value; it changes only when it is assigned
        /// explicitly or passed to the constructor.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DataOstatniejModyfikacji
        {
            get
            {
                return _dataOstatniejModyfikacji;
            }

            set
            {
                _dataOstatniejModyfikacji = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataWplywuDoKontroli
        {
            get
            {
                return _dataWplywuDoKontroli;
            }

            set
            {
                _dataWplywuDoKontroli = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataKontroli
        {
            get
            {
                return _dataKontroli;
            }

            set
            {
                _dataKontroli = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataPrzekazaniaDoPrzyjeciaDoZasobu
        {
            get
            {
                return _dataPrzekazaniaDoPrzyjeciaDoZasobu;
            }

            set
            {
                _dataPrzekazaniaDoPrzyjeciaDoZasobu = value;
            }
        }

        [DataMember]
        public Nullable<DateTime> DataOddaniaDoPoprawy
        {
            get
            {
                return _dataOddaniaDoPoprawy;
            }

            set
            {
                _dataOddaniaDoPoprawy = value;
            }
        }

        [DataMember]
        public String Uwagi
        {
            get
            {
                return _uwagi;
            }

            set
            {
                _uwagi = value;
            }
        }

        /// <summary>
        /// Hands the first eight parameters and the last two, zmianaWerId and zmianaArchId, to
        /// DDGObiekt. Those two sit at the end of this list but ninth and tenth in the base call.
        /// The remaining parameters are stored one to one in this class's fields. Nothing is
        /// checked, so any argument may be null.
        /// </summary>
        public DDGRobotaGeod(Nullable<Int64> pIdObiektu, 
                             Nullable<Int64> pIdInstancji, 
                             Nullable<Int64> idPowiatu,
                             Nullable<EStatusObiektu> pStatus, 
                             Nullable<DateTime> pDataUtw, 
                             Nullable<DateTime> pDatawer, 
                             Nullable<DateTime> pDataArch, 
                             Nullable<DateTime> pDataStanuNaDzien,
                             String pNazwaGminy, 
                             Nullable<Int64> pIdGminy, 
                             Nullable<Int64> pIdOperatora, 
                             Nullable<Int64> pIdTrans, 
                             String pKERG, 
                             Nullable<Int64> pRok, 
                             String pNrZamowienia, 
                             String pNrZbioruDokumentow, 
                             Nullable<DateTime> pDataZgloszenia, 
                             Nullable<DateTime> pDataRejestracji, 
                             String pPolozenie, 
                             String pGrupaAsortymentowa, 
                             Nullable<Int64> pIdGrupyAsortymentowej, 
                             String pAsortyment, 
                             Nullable<Int64> pIdAsortymentu, 
                             Nullable<Int64> pIdZglaszajacego, 
                             Nullable<ETrybRoboty> pTrybRoboty, 
                             String pWykonawca, 
                             Nullable<DateTime> pDataZakonczenia, 
                             Nullable<DateTime> pDataPrzyjeciaDoZasobu, 
                             String pStatusZglosznia, 
                             String pOperator, 
                             Nullable<DateTime> pDataOstatniejModyfikacji, 
                             Nullable<DateTime> pDataWplywuDoKontroli, 
                             Nullable<DateTime> pDataKontroli, 
                             Nullable<DateTime> pDataPrzekazaniaDoPrzyjeciaDoZasobu, 
                             Nullable<DateTime> pDataOddaniaDoPoprawy, 
                             String pUwagi,
                             Geometry pGeometria,
                             String iipPrzestrzenNazw,
                             String iipLokalnyId,
                             Nullable<DateTimeOffset> iipWersjaId,
                             Nullable<Int64> zmianaWerId,
                             Nullable<Int64> zmianaArchId)
            : base (pIdObiektu, 
                    pIdInstancji, 
                    idPowiatu,
                    pStatus, 
                    pDataUtw, 
                    pDatawer, 
                    pDataArch, 
                    pDataStanuNaDzien, 
                    zmianaWerId,
                    zmianaArchId) 
        {
            // Own fields are assigned after the base constructor has run, in parameter order; a
            // parameter left unassigned here would also be lost by Clone.
            this._nazwaGminy = pNazwaGminy;
            this._idGminy = pIdGminy;
            this._idOperatora = pIdOperatora;
            this._idTrans = pIdTrans;
            this._KERG = pKERG;
            this._Rok = pRok;
            this._nrZamowienia = pNrZamowienia;
            this._nrZbioruDokumentow = pNrZbioruDokumentow;
            this._dataZgloszenia = pDataZgloszenia;
            this._dataRejestracji = pDataRejestracji;
            this._polozenie = pPolozenie;
            this._grupaAsortymentowa = pGrupaAsortymentowa;
            this._idGrupyAsortymentowej = pIdGrupyAsortymentowej;
            this._asortyment = pAsortyment;
            this._idAsortymentu = pIdAsortymentu;
            this._idZglaszajacego = pIdZglaszajacego;
            this._trybRoboty = pTrybRoboty;
            this._wykonawca = pWykonawca;
            this._dataZakonczenia = pDataZakonczenia;
            this._dataPrzyjeciaDoZasobu = pDataPrzyjeciaDoZasobu;
            this._statusZglosznia = pStatusZglosznia;
            this._operator = pOperator;
            this._dataOstatniejModyfikacji = pDataOstatniejModyfikacji;
            this._dataWplywuDoKontroli = pDataWplywuDoKontroli;
            this._dataKontroli = pDataKontroli;
            this._dataPrzekazaniaDoPrzyjeciaDoZasobu = pDataPrzekazaniaDoPrzyjeciaDoZasobu;
            this._dataOddaniaDoPoprawy = pDataOddaniaDoPoprawy;
            this._uwagi = pUwagi;
            this._geometria = pGeometria;
            this._iipPrzestrzenNazw = iipPrzestrzenNazw;
            this._iipLokalnyId = iipLokalnyId;
            this._iipWersjaId = iipWersjaId;
        }

        /// <summary>
        /// Runs DDGObiekt's parameterless constructor implicitly and leaves own fields null. This
        /// is the instance DDGRezerwacja.DaneRobotyGeodezyjnej returns when no work data was set.
        /// </summary>
        public DDGRobotaGeod() { }

        /// <summary>
        /// Builds a new DDGRobotaGeod through the full constructor, reading the listed DDGObiekt
        /// fields and every own field in exact parameter order, with _zmianaWerId and _zmianaArchId
        /// last. The five consecutive Nullable&lt;DateTime&gt; values from
        /// _dataOstatniejModyfikacji to _dataOddaniaDoPoprawy show the risk: a misordered pair
        /// still compiles and silently swaps values in the copy. A field added without a matching
        /// constructor parameter is not carried into the clone.
        /// </summary>
        public override object Clone()
        {
            return new DDGRobotaGeod(this._idObiektu,
                                     this._idInstancjiObiektu,
                                     this._idPowiatu,
                                     this._status,
                                     this._dataUtw,
                                     this._dataWer,
                                     this._dataArch,
                                     this._dataStanNaDzien,
                                     this._nazwaGminy,
                                     this._idGminy,
                                     this._idOperatora,
                                     this._idTrans,
                                     this._KERG,
                                     this._Rok,
                                     this._nrZamowienia,
                                     this._nrZbioruDokumentow,
                                     this._dataZgloszenia,
                                     this._dataRejestracji,
                                     this._polozenie,
                                     this._grupaAsortymentowa,
                                     this._idGrupyAsortymentowej,
                                     this._asortyment,
                                     this._idAsortymentu,
                                     this._idZglaszajacego,
                                     this._trybRoboty,
                                     this._wykonawca,
                                     this._dataZakonczenia,
                                     this._dataPrzyjeciaDoZasobu,
                                     this._statusZglosznia,
                                     this._operator,
                                     this._dataOstatniejModyfikacji,
                                     this._dataWplywuDoKontroli,
                                     this._dataKontroli,
                                     this._dataPrzekazaniaDoPrzyjeciaDoZasobu,
                                     this._dataOddaniaDoPoprawy,
                                     this._uwagi,
                                     this._geometria,
                                     this._iipPrzestrzenNazw,
                                     this._iipLokalnyId,
                                     this._iipWersjaId,
                                     this._zmianaWerId,
                                     this._zmianaArchId
                                    );
        }
    }
}
