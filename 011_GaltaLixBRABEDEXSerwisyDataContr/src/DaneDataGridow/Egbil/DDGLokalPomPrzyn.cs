/*
 * Data-contract record for an EKlasaObiektu.PomieszczeniePrzynalezne object. It keeps its own
 * object id, status, and creation, version, archive and as-of dates in fields declared in this
 * class. Beside these it holds a lokal id, its own id, a description, a marking, a Double area and
 * extra info. The default constructor marks a new object EStatusObiektu.TymczasowoNowy, while the
 * full constructor stores whatever status it receives, including null. StatusString is derived
 * from the status on every read rather than stored.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGLokalPomPrzyn : DDGObiektZProstymKlonowaniem
    {
        #region Zmienne
        
        private Nullable<Int64> _idLokalu;
        
        private Nullable<Int64> _idLokalePomPrzyn;
        
        private String _opisPomPrzyn;
        
        private String _oznPomPrzyn;
        
        /// <summary>
        /// Nullable. It is null only when the full constructor or the setter is given null, because
        /// the default constructor fills it.
        /// </summary>
        private Nullable<EStatusObiektu> _status;
        
        private Nullable<DateTime> _dataUtw;
        
        private Nullable<DateTime> _dataWer;
        
        private Nullable<DateTime> _dataArch;
        
        private Nullable<DateTime> _dataStanNaDzien;
        
        /// <summary>
        /// Double and nullable, so an area can hold fractions, or be absent when null.
        /// </summary>
        private Nullable<Double> _powPomPrzyn;

        private Nullable<Int64> _idObiektu;

        private String _dodatkoweInfo;
        
        #endregion

        #region Właściwości
        
        [DataMember]
        public Nullable<Int64> IdLokalu
        {
            get
            {
                return (_idLokalu);
            }
            set
            {
                _idLokalu = value;
            }
        }
        
        [DataMember]
        public Nullable<Int64> IdLokalePomPrzyn
        {
            get
            {
                return (_idLokalePomPrzyn);
            }
            set
            {
                _idLokalePomPrzyn = value;
            }
        }
        
        [DataMember]
        public String OpisPomPrzyn
        {
            get
            {
                return (_opisPomPrzyn);
            }
            set
            {
                _opisPomPrzyn = value;
            }
        }
        
        [DataMember]
        public String OznPomPrzyn
        {
            get
            {
                return (_oznPomPrzyn);
            }
            set
            {
                _oznPomPrzyn = value;
            }
        }
        
        [DataMember]
        public Nullable<EStatusObiektu> Status
        {
            get
            {
                return (_status);
            }
            set
            {
                _status = value;
            }
        }
        
        /// <summary>
        /// Read-only in practice. A null status gives null, and a set status gives the enum
        /// member's name; for example, EStatusObiektu.TymczasowoNowy gives "TymczasowoNowy".
        /// </summary>
        [DataMember]
        public String StatusString
        {
            get
            {
                if( _status.HasValue == false )
                {
                    return null;
                }
                else
                {
                    // For a number that matches no enum member, ToString returns its digits rather
                    // than a name.
                    return _status.Value.ToString();
                }
            }
            // The empty private setter satisfies the serializer's need for a setter on a
            // DataMember property. Any incoming value is dropped, because the getter always
            // recomputes from _status.
            private set
            {
            }
        }
        
        [DataMember]
        public Nullable<DateTime> DataUtw
        {
            get
            {
                return (_dataUtw);
            }
            set
            {
                _dataUtw = value;
            }
        }
        
        [DataMember]
        public Nullable<DateTime> DataWer
        {
            get
            {
                return (_dataWer);
            }
            set
            {
                _dataWer = value;
            }
        }
        
        [DataMember]
        public Nullable<DateTime> DataArch
        {
            get
            {
                return (_dataArch);
            }
            set
            {
                _dataArch = value;
            }
        }
        
        [DataMember]
        public Nullable<DateTime> DataStanNaDzien
        {
            get
            {
                return (_dataStanNaDzien);
            }
            set
            {
                _dataStanNaDzien = value;
            }
        }
        
        [DataMember]
        public Nullable<Double> PowPomPrzyn
        {
            get
            {
                return (_powPomPrzyn);
            }
            set
            {
                _powPomPrzyn = value;
            }
        }
        
        [DataMember]
        public Nullable<Int64> IdObiektu
        {
            get
            {
                return (_idObiektu);
            }
            set
            {
                _idObiektu = value;
            }
        }
        #endregion

        #region Zasoby
        
        /// <summary>
        /// Has no setter, so every instance reports EKlasaObiektu.PomieszczeniePrzynalezne.
        /// </summary>
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.PomieszczeniePrzynalezne; }
        }

        [DataMember]
        public String DodatkoweInfo
        {
            get { return _dodatkoweInfo; }
            set { _dodatkoweInfo = value; }
        }

        #endregion

        #region Konstruktory
        /// <summary>
        /// The only place a default status is set. Every field other than _status stays null.
        /// </summary>
        public DDGLokalPomPrzyn()
            : base()
        { 
            _status = EStatusObiektu.TymczasowoNowy;
        }

        /// <summary>
        /// There is no explicit base call, so the parameterless base constructor runs first. The
        /// parameters IdObiektu and DodatkoweInfo share their names with properties, so inside this
        /// body those names refer to the parameters, not the properties. The last one feeds
        /// DodatkoweInfo.
        /// </summary>
        public DDGLokalPomPrzyn(Nullable<Int64> pIdLokalu,
                                Nullable<Int64> pIdLokalePomPrzyn,
                                String pOpisPomPrzyn,
                                String pOznPomPrzyn,
                                Nullable<EStatusObiektu> pStatus,
                                Nullable<DateTime> pDataUtw,
                                Nullable<DateTime> pDataWer,
                                Nullable<DateTime> pDataArch,
                                Nullable<DateTime> pDataStanNaDzien,
                                Nullable<Double> pPowPomPrzyn,
                                Nullable<Int64> IdObiektu,
                                String DodatkoweInfo)
        {
            _idLokalu = pIdLokalu;
            _idLokalePomPrzyn = pIdLokalePomPrzyn;
            _opisPomPrzyn = pOpisPomPrzyn;
            _oznPomPrzyn = pOznPomPrzyn;
            // Stored as given, so passing null here leaves the object with no status and a null
            // StatusString. This differs from the default constructor, which sets TymczasowoNowy.
            _status = pStatus;
            _dataUtw = pDataUtw;
            _dataWer = pDataWer;
            _dataArch = pDataArch;
            _dataStanNaDzien = pDataStanNaDzien;
            _powPomPrzyn = pPowPomPrzyn;
            _idObiektu = IdObiektu;
            _dodatkoweInfo = DodatkoweInfo;
        }

        #endregion

    }
}
