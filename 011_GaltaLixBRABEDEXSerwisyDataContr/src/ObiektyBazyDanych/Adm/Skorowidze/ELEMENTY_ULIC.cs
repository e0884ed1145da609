/*
 * Carries one row of the ADM.ELEMENTY_ULIC table as a WCF data contract. The constructor copies
 * each argument into the private field of the same name, and the [DataMember] properties expose
 * those fields one to one for serialization. Clone builds a copy by passing every field back
 * through the same constructor. No member validates, converts or derives anything, so values and
 * nulls travel unchanged from constructor or setter to getter. Date and version values such as
 * NAZWA_DATA_OD or DATAWER are plain strings, so their format is whatever the caller supplied.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// Tablica: <b>ADM.ELEMENTY_ULIC</b> - opis pozostałych danych
    /// </summary>
    [DataContract]
    public class ELEMENTY_ULIC : ICloneable
    {
        #region Obsluga 'pol prywatnych' dla Wlasciwosci Klasy
        /// <summary>
        /// The backing fields carry no [DataMember], so only the public properties below appear in
        /// serialized messages; the serializer reaches these fields through the property getters
        /// and setters.
        /// </summary>
        private string _NAZWATABELIOBIEKTU;
        private string _NAZWADZIELNICY;
        /// <summary>
        /// Identifier fields are Nullable&lt;long&gt;, so a missing value stays null rather than
        /// becoming 0; nothing in this class maps null to a default.
        /// </summary>
        private Nullable<long> _IDPOWIATU;
        private Nullable<long> _ID_NAZEWNICTWA;
        private Nullable<long> _ID_OBIEKTU;
        private string _RODZAJ_OBIEKTU;
        private string _NAZWA_PELNA;
        private string _NAZWA_SKROCONA;
        private string _STATUS_NAZWY;
        /// <summary>
        /// The date fields are kept as text and never parsed here. Any ordering or range check on
        /// them must parse them first, because compared as strings "9" sorts after "10".
        /// </summary>
        private string _NAZWA_DATA_OD;
        private string _NAZWA_DATA_DO;
        private string _GEOM_DATA_OD;
        private string _GEOM_DATA_DO;
        /// <summary>
        /// STATUS is numeric, while STATUS_NAZWY, STATUS_GEOMETRII and STATUSULICY are strings, so
        /// the status fields cannot be handled as one type.
        /// </summary>
        private Nullable<long> _STATUS;
        private string _SYSTEM_ZRODLOWY;
        private string _DATA_IMPORTU;
        private string _IDENTYFIKATOR_ZRODLOWY;
        private string _NAZWA_TABELI_ZRODLOWEJ;
        private string _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ;
        private string _UKLAD_WSPOLRZEDNYCH_ZRODLOWY;
        private Nullable<long> _ID_GMINY;
        private string _GRUPA;
        private string _STATUS_GEOMETRII;
        private Nullable<long> _IDULICY;
        private Nullable<long> _IDMIEJSC;
        private Nullable<long> _IDDOK;
        /// <summary>
        /// CZYAKTYWNY is a nullable long, not a bool, so any number or null is accepted; the class
        /// does not restrict it to particular values.
        /// </summary>
        private Nullable<long> _CZYAKTYWNY;
        private Nullable<long> _IDTRANS;
        private string _DATAWER;
        private Nullable<long> _IDDZIENNIKAZGLOSZEN;
        private Nullable<long> _IDREKZRODLOWEGO;
        private string _DATAARCH;
        private Nullable<long> _IDELEMENTU;
        private string _DATAWERELEMENTU;
        private Nullable<long> _USERID;
        private string _USERNAME;
        private string _STATUSULICY;
        #endregion


        /// <summary>
        /// Assigns each of the 37 parameters to its field in order, with no checks or defaults.
        /// There is no parameterless constructor. DataContractSerializer does not need one, because
        /// it creates the object without running a constructor and then fills it through the
        /// [DataMember] setters, so logic added here would not run on deserialization.
        /// </summary>
        public ELEMENTY_ULIC
        (
            string p_NAZWATABELIOBIEKTU,
            string p_NAZWADZIELNICY,
            Nullable<long> p_IDPOWIATU,
            Nullable<long> p_ID_NAZEWNICTWA,
            Nullable<long> p_ID_OBIEKTU,
            string p_RODZAJ_OBIEKTU,
            string p_NAZWA_PELNA,
            string p_NAZWA_SKROCONA,
            string p_STATUS_NAZWY,
            string p_NAZWA_DATA_OD,
            string p_NAZWA_DATA_DO,
            string p_GEOM_DATA_OD,
            string p_GEOM_DATA_DO,
            Nullable<long> p_STATUS,
            string p_SYSTEM_ZRODLOWY,
            string p_DATA_IMPORTU,
            string p_IDENTYFIKATOR_ZRODLOWY,
            string p_NAZWA_TABELI_ZRODLOWEJ,
            string p_NAZWA_KOLUMNY_TABELI_ZRODLOWEJ,
            string p_UKLAD_WSPOLRZEDNYCH_ZRODLOWY,
            Nullable<long> p_ID_GMINY,
            string p_GRUPA,
            string p_STATUS_GEOMETRII,
            Nullable<long> p_IDULICY,
            Nullable<long> p_IDMIEJSC,
            Nullable<long> p_IDDOK,
            Nullable<long> p_CZYAKTYWNY,
            Nullable<long> p_IDTRANS,
            string p_DATAWER,
            Nullable<long> p_IDDZIENNIKAZGLOSZEN,
            Nullable<long> p_IDREKZRODLOWEGO,
            string p_DATAARCH,
            Nullable<long> p_IDELEMENTU,
            string p_DATAWERELEMENTU,
            Nullable<long> p_USERID,
            string p_USERNAME,
            string p_STATUSULICY
  
        )
        {
            // Many neighbouring parameters share a type, so swapping two strings or two nullable
            // longs still compiles; the argument list in Clone must follow this same order.
            _NAZWATABELIOBIEKTU = p_NAZWATABELIOBIEKTU;
            _NAZWADZIELNICY = p_NAZWADZIELNICY;
            _IDPOWIATU = p_IDPOWIATU;
            _ID_NAZEWNICTWA = p_ID_NAZEWNICTWA;
            _ID_OBIEKTU = p_ID_OBIEKTU;
            _RODZAJ_OBIEKTU = p_RODZAJ_OBIEKTU;
            _NAZWA_PELNA = p_NAZWA_PELNA;
            _NAZWA_SKROCONA = p_NAZWA_SKROCONA;
            _STATUS_NAZWY = p_STATUS_NAZWY;
            _NAZWA_DATA_OD = p_NAZWA_DATA_OD;
            _NAZWA_DATA_DO = p_NAZWA_DATA_DO;
            _GEOM_DATA_OD = p_GEOM_DATA_OD;
            _GEOM_DATA_DO = p_GEOM_DATA_DO;
            _STATUS = p_STATUS;
            _SYSTEM_ZRODLOWY = p_SYSTEM_ZRODLOWY;
            _DATA_IMPORTU = p_DATA_IMPORTU;
            _IDENTYFIKATOR_ZRODLOWY = p_IDENTYFIKATOR_ZRODLOWY;
            _NAZWA_TABELI_ZRODLOWEJ = p_NAZWA_TABELI_ZRODLOWEJ;
            _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ = p_NAZWA_KOLUMNY_TABELI_ZRODLOWEJ;
            _UKLAD_WSPOLRZEDNYCH_ZRODLOWY = p_UKLAD_WSPOLRZEDNYCH_ZRODLOWY;
            _ID_GMINY = p_ID_GMINY;
            _GRUPA = p_GRUPA;
            _STATUS_GEOMETRII = p_STATUS_GEOMETRII;
            _IDULICY = p_IDULICY;
            _IDMIEJSC = p_IDMIEJSC;
            _IDDOK = p_IDDOK;
            _CZYAKTYWNY = p_CZYAKTYWNY;
            _IDTRANS = p_IDTRANS;
            _DATAWER = p_DATAWER;
            _IDDZIENNIKAZGLOSZEN = p_IDDZIENNIKAZGLOSZEN;
            _IDREKZRODLOWEGO = p_IDREKZRODLOWEGO;
            _DATAARCH = p_DATAARCH;
            _IDELEMENTU = p_IDELEMENTU;
            _DATAWERELEMENTU = p_DATAWERELEMENTU;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _STATUSULICY = p_STATUSULICY;
        }


        #region Obsluga 'pol prywatnych' dla DataContract
        /// <summary>
        /// Nazwa Tabeli Obiektu
        /// </summary>
        [DataMember]
        public string NAZWATABELIOBIEKTU
        {
            // Properties carry [DataMember] without Name or Order. The element name is therefore
            // the property name, and DataContractSerializer writes the members alphabetically
            // rather than in the order they appear here.
            get { return _NAZWATABELIOBIEKTU; }
            set { _NAZWATABELIOBIEKTU = value; }
        }

        /// <summary>
        /// Nazwa Dzielnicy
        /// </summary>
        [DataMember]
        public string NAZWADZIELNICY
        {
            get { return _NAZWADZIELNICY; }
            set { _NAZWADZIELNICY = value; }
        }

        /// <summary>
        /// IdPowiatu
        /// </summary>
        [DataMember]
        public Nullable<long> IDPOWIATU
        {
            // A null value is written as a nil element by default and reads back as null.
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

        /// <summary>
        /// Id Nazewnictwa
        /// </summary>
        [DataMember]
        public Nullable<long> ID_NAZEWNICTWA
        {
            get { return _ID_NAZEWNICTWA; }
            set { _ID_NAZEWNICTWA = value; }
        }

        /// <summary>
        /// Rodzaj Obiektu
        /// </summary>
        [DataMember]
        public string RODZAJ_OBIEKTU
        {
            get { return _RODZAJ_OBIEKTU; }
            set { _RODZAJ_OBIEKTU = value; }
        }

        /// <summary>
        /// Id Obiektu
        /// </summary>
        [DataMember]
        public Nullable<long> ID_OBIEKTU
        {
            // ID_OBIEKTU appears after RODZAJ_OBIEKTU here but comes before it in the constructor.
            // Property order affects neither construction nor serialization.
            get { return _ID_OBIEKTU; }
            set { _ID_OBIEKTU = value; }
        }

        /// <summary>
        /// Nazwa Pełna
        /// </summary>
        [DataMember]
        public string NAZWA_PELNA
        {
            get { return _NAZWA_PELNA; }
            set { _NAZWA_PELNA = value; }
        }

        /// <summary>
        /// Nazwa Skrócona
        /// </summary>
        [DataMember]
        public string NAZWA_SKROCONA
        {
            get { return _NAZWA_SKROCONA; }
            set { _NAZWA_SKROCONA = value; }
        }

        /// <summary>
        /// Status Nazwy
        /// </summary>
        [DataMember]
        public string STATUS_NAZWY
        {
            get { return _STATUS_NAZWY; }
            set { _STATUS_NAZWY = value; }
        }

        /// <summary>
        /// Nazwa Data Od
        /// </summary>
        [DataMember]
        public string NAZWA_DATA_OD
        {
            get { return _NAZWA_DATA_OD; }
            set { _NAZWA_DATA_OD = value; }
        }

        /// <summary>
        /// Nazwa Data Do
        /// </summary>
        [DataMember]
        public string NAZWA_DATA_DO
        {
            get { return _NAZWA_DATA_DO; }
            set { _NAZWA_DATA_DO = value; }
        }

        /// <summary>
        /// Geom Data Od
        /// </summary>
        [DataMember]
        public string GEOM_DATA_OD
        {
            get { return _GEOM_DATA_OD; }
            set { _GEOM_DATA_OD = value; }
        }

        /// <summary>
        /// Geom Data Do
        /// </summary>
        [DataMember]
        public string GEOM_DATA_DO
        {
            get { return _GEOM_DATA_DO; }
            set { _GEOM_DATA_DO = value; }
        }

        /// <summary>
        /// Identyfikator Źródłowy
        /// </summary>
        [DataMember]
        public string IDENTYFIKATOR_ZRODLOWY
        {
            // Unlike the numeric id fields, this source identifier is a string, so letters or
            // leading zeros keep their exact text.
            get { return _IDENTYFIKATOR_ZRODLOWY; }
            set { _IDENTYFIKATOR_ZRODLOWY = value; }
        }

        /// <summary>
        /// Układ Współrzędnych Źródłowy
        /// </summary>
        [DataMember]
        public string UKLAD_WSPOLRZEDNYCH_ZRODLOWY
        {
            // The coordinate system is held only as a label. Nothing in this class transforms or
            // checks geometry.
            get { return _UKLAD_WSPOLRZEDNYCH_ZRODLOWY; }
            set { _UKLAD_WSPOLRZEDNYCH_ZRODLOWY = value; }
        }

        /// <summary>
        /// Id Gminy
        /// </summary>
        [DataMember]
        public Nullable<long> ID_GMINY
        {
            get { return _ID_GMINY; }
            set { _ID_GMINY = value; }
        }

        /// <summary>
        /// Grupa
        /// </summary>
        [DataMember]
        public string GRUPA
        {
            get { return _GRUPA; }
            set { _GRUPA = value; }
        }

        /// <summary>
        /// Status Geometrii
        /// </summary>
        [DataMember]
        public string STATUS_GEOMETRII
        {
            get { return _STATUS_GEOMETRII; }
            set { _STATUS_GEOMETRII = value; }
        }

        /// <summary>
        /// IdUlicy
        /// </summary>
        [DataMember]
        public Nullable<long> IDULICY
        {
            get { return _IDULICY; }
            set { _IDULICY = value; }
        }

        /// <summary>
        /// IdMiejsc
        /// </summary>
        [DataMember]
        public Nullable<long> IDMIEJSC
        {
            get { return _IDMIEJSC; }
            set { _IDMIEJSC = value; }
        }

        /// <summary>
        /// IdDok
        /// </summary>
        [DataMember]
        public Nullable<long> IDDOK
        {
            get { return _IDDOK; }
            set { _IDDOK = value; }
        }

        /// <summary>
        /// CzyAktywny
        /// </summary>
        [DataMember]
        public Nullable<long> CZYAKTYWNY
        {
            // The getter returns the stored value as is, so callers must decide themselves how to
            // treat null and each number.
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }

        /// <summary>
        /// IdTrans
        /// </summary>
        [DataMember]
        public Nullable<long> IDTRANS
        {
            get { return _IDTRANS; }
            set { _IDTRANS = value; }
        }

        /// <summary>
        /// IdDziennikZgloszen
        /// </summary>
        [DataMember]
        public Nullable<long> IDDZIENNIKAZGLOSZEN
        {
            get { return _IDDZIENNIKAZGLOSZEN; }
            set { _IDDZIENNIKAZGLOSZEN = value; }
        }

        /// <summary>
        /// Status
        /// </summary>
        [DataMember]
        public Nullable<long> STATUS
        {
            // Declared among the other id properties, but still serialized in alphabetical
            // position.
            get { return _STATUS; }
            set { _STATUS = value; }
        }

        /// <summary>
        /// IdRekZrodlowego
        /// </summary>
        [DataMember]
        public Nullable<long> IDREKZRODLOWEGO
        {
            get { return _IDREKZRODLOWEGO; }
            set { _IDREKZRODLOWEGO = value; }
        }

        /// <summary>
        /// DataWer
        /// </summary>
        [DataMember]
        public string DATAWER
        {
            // DATAWER, DATAARCH and DATAWERELEMENTU are all strings with no checked format. Two
            // records can hold the same date written differently.
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }

        /// <summary>
        /// DataArch
        /// </summary>
        [DataMember]
        public string DATAARCH
        {
            get { return _DATAARCH; }
            set { _DATAARCH = value; }
        }

        /// <summary>
        /// System Zrodlowy
        /// </summary>
        [DataMember]
        public string SYSTEM_ZRODLOWY
        {
            get { return _SYSTEM_ZRODLOWY; }
            set { _SYSTEM_ZRODLOWY = value; }
        }

        /// <summary>
        /// Data Importu
        /// </summary>
        [DataMember]
        public string DATA_IMPORTU
        {
            get { return _DATA_IMPORTU; }
            set { _DATA_IMPORTU = value; }
        }

        /// <summary>
        /// Nazwa Tabeli Zrodlowej
        /// </summary>
        [DataMember]
        public string NAZWA_TABELI_ZRODLOWEJ
        {
            get { return _NAZWA_TABELI_ZRODLOWEJ; }
            set { _NAZWA_TABELI_ZRODLOWEJ = value; }
        }

        /// <summary>
        /// Nazwa Kolumny Tabeli Zrodlowej
        /// </summary>
        [DataMember]
        public string NAZWA_KOLUMNY_TABELI_ZRODLOWEJ
        {
            get { return _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ; }
            set { _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ = value; }
        }

        /// <summary>
        /// IdElementu
        /// </summary>
        [DataMember]
        public Nullable<long> IDELEMENTU
        {
            // IDELEMENTU and DATAWERELEMENTU sit alongside IDULICY and DATAWER; the class keeps
            // them independent and never checks one against the other.
            get { return _IDELEMENTU; }
            set { _IDELEMENTU = value; }
        }

        /// <summary>
        /// DataWerElementu
        /// </summary>
        [DataMember]
        public string DATAWERELEMENTU
        {
            get { return _DATAWERELEMENTU; }
            set { _DATAWERELEMENTU = value; }
        }

        /// <summary>
        /// UserId
        /// </summary>
        [DataMember]
        public Nullable<long> USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        [DataMember]
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        /// <summary>
        /// StatusUlicy
        /// </summary>
        [DataMember]
        public string STATUSULICY
        {
            // The last member of the contract. Adding a field means adding it here with
            // [DataMember], in the constructor, and in the Clone argument list, at the same
            // position in both lists.
            get { return _STATUSULICY; }
            set { _STATUSULICY = value; }
        }


        #region ICloneable Members

        /// <summary>
        /// Metoda zwraca <b>Clone</b> danego obiektu.
        /// </summary>
        public object Clone()
        {
            // Builds the copy through the constructor, so the arguments must stay in parameter
            // order. The copy is shallow, but every field is either an immutable string or a
            // Nullable<long> copied by value, so setting a property on the clone leaves the
            // original unchanged. ID_NAZEWNICTWA is read through its property, whose getter
            // returns the same backing field, so the result is identical. The return type is
            // object, so callers must cast it back to ELEMENTY_ULIC.
            return new ELEMENTY_ULIC
            (
                this._NAZWATABELIOBIEKTU,
                this._NAZWADZIELNICY,
                this._IDPOWIATU,
                this.ID_NAZEWNICTWA,
                this._ID_OBIEKTU,
                this._RODZAJ_OBIEKTU,
                this._NAZWA_PELNA,
                this._NAZWA_SKROCONA,
                this._STATUS_NAZWY,
                this._NAZWA_DATA_OD,
                this._NAZWA_DATA_DO,
                this._GEOM_DATA_OD,
                this._GEOM_DATA_DO,
                this._STATUS,
                this._SYSTEM_ZRODLOWY,
                this._DATA_IMPORTU,
                this._IDENTYFIKATOR_ZRODLOWY,
                this._NAZWA_TABELI_ZRODLOWEJ,
                this._NAZWA_KOLUMNY_TABELI_ZRODLOWEJ,
                this._UKLAD_WSPOLRZEDNYCH_ZRODLOWY,
                this._ID_GMINY,
                this._GRUPA,
                this._STATUS_GEOMETRII,
                this._IDULICY,
                this._IDMIEJSC,
                this._IDDOK,
                this._CZYAKTYWNY,
                this._IDTRANS,
                this._DATAWER,
                this._IDDZIENNIKAZGLOSZEN,
                this._IDREKZRODLOWEGO,
                this._DATAARCH,
                this._IDELEMENTU,
                this._DATAWERELEMENTU,
                this._USERID,
                this._USERNAME,
                this._STATUSULICY

            );
        }
        #endregion
        #endregion

    }
}
