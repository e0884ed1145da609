/*
 * Holds one record of 25 named values, either strings or nullable 64-bit integers, so it can be
 * passed between service endpoints as a WCF data contract. A caller fills it in one of two ways:
 * by passing all 25 values to the constructor in a fixed order, or through the property setters,
 * which the serializer also uses when it reads a message. No member checks, converts or derives
 * any value, so whatever goes in comes back out unchanged. Clone builds a second, independent
 * instance by feeding every backing field back into the same constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// Only members marked DataMember go on the wire. Here those are the properties, so
    /// serialization reads through the getters and deserialization writes through the setters, not
    /// straight into the private fields. DataContractSerializer does not run a constructor when it
    /// deserializes, so fields without an element in the message stay null.
    /// </summary>
    [DataContract]
    public class ELEMENTY_NOMENKLATUR : ICloneable
    {
        #region Deklaracje
        /// <summary>
        /// Each backing field has exactly one matching public property. No field is set to a
        /// default, so until it is assigned a field holds null.
        /// </summary>
        private string _NAZWATABELIOBIEKTU;
        private string _NAZWADZIELNICY;
        /// <summary>
        /// The integer values are nullable so that a missing value (null) can be told apart from a
        /// stored 0.
        /// </summary>
        private Nullable<Int64> _IDPOWIATU;
        private Nullable<Int64> _IDHIPOTEKI;
        private Nullable<Int64> _IDRODZDOKHIP;
        private Nullable<Int64> _IDOBIEKTU;
        private string _OZNNIERUCH;
        private Nullable<Int64> _POWEWID;
        private Nullable<Int64> _POWGEOD;
        private Nullable<Int64> _STATUS;
        /// <summary>
        /// Date-like values are kept as plain strings with no parsing or format check. For example,
        /// an empty string or any free text is stored and serialized exactly as given.
        /// </summary>
        private string _DATAUTW;
        private string _DATAWER;
        private string _DATAARCH;
        private string _SYSTEM_ZRODLOWY;
        private string _DATA_IMPORTU;
        private string _IDENTYFIKATOR_ZRODLOWY;
        private string _NAZWA_TABELI_ZRODLOWEJ;
        private string _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ;
        private string _UKLAD_WSPOLRZEDNYCH_ZRODLOWY;
        private Nullable<Int64> _IDGMINY;
        private Nullable<Int64> _IDELEMENTU;
        private string _DATAWERELEMENTU;
        private Nullable<Int64> _USERID;
        private string _USERNAME;
        private string _STATUSDZIALKI;

        /// <summary>
        /// All 25 parameters are positional, and many share a type: 14 strings and 11 nullable
        /// longs. Swapping two neighbouring strings such as p_DATAUTW and p_DATAWER still compiles,
        /// but it stores each value in the other's field. The argument list in Clone must follow
        /// this order exactly. No argument is checked, so null is accepted for every parameter.
        /// </summary>
        public ELEMENTY_NOMENKLATUR( string p_NAZWATABELIOBIEKTU, string p_NAZWADZIELNICY, Nullable<Int64> p_IDPOWIATU, Nullable<Int64> p_IDHIPOTEKI, Nullable<Int64> p_IDRODZDOKHIP, Nullable<Int64> p_IDOBIEKTU, string p_OZNNIERUCH, Nullable<Int64> p_POWEWID, Nullable<Int64> p_POWGEOD, Nullable<Int64> p_STATUS, string p_DATAUTW, string p_DATAWER, string p_DATAARCH, string p_SYSTEM_ZRODLOWY, string p_DATA_IMPORTU, string p_IDENTYFIKATOR_ZRODLOWY, string p_NAZWA_TABELI_ZRODLOWEJ, string p_NAZWA_KOLUMNY_TABELI_ZRODLOWEJ, string p_UKLAD_WSPOLRZEDNYCH_ZRODLOWY, Nullable<Int64> p_IDGMINY, Nullable<Int64> p_IDELEMENTU, string p_DATAWERELEMENTU, Nullable<Int64> p_USERID, string p_USERNAME, string p_STATUSDZIALKI) {
            _NAZWATABELIOBIEKTU = p_NAZWATABELIOBIEKTU;
            _NAZWADZIELNICY = p_NAZWADZIELNICY;
            _IDPOWIATU = p_IDPOWIATU;
            _IDHIPOTEKI = p_IDHIPOTEKI;
            _IDRODZDOKHIP = p_IDRODZDOKHIP;
            _IDOBIEKTU = p_IDOBIEKTU;
            _OZNNIERUCH = p_OZNNIERUCH;
            _POWEWID = p_POWEWID;
            _POWGEOD = p_POWGEOD;
            _STATUS = p_STATUS;
            _DATAUTW = p_DATAUTW;
            _DATAWER = p_DATAWER;
            _DATAARCH = p_DATAARCH;
            _SYSTEM_ZRODLOWY = p_SYSTEM_ZRODLOWY;
            _SYSTEM_ZRODLOWY = p_SYSTEM_ZRODLOWY;
            _DATA_IMPORTU = p_DATA_IMPORTU;
            _IDENTYFIKATOR_ZRODLOWY = p_IDENTYFIKATOR_ZRODLOWY;
            _NAZWA_TABELI_ZRODLOWEJ = p_NAZWA_TABELI_ZRODLOWEJ;
            _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ = p_NAZWA_KOLUMNY_TABELI_ZRODLOWEJ;
            _UKLAD_WSPOLRZEDNYCH_ZRODLOWY = p_UKLAD_WSPOLRZEDNYCH_ZRODLOWY;
            _IDGMINY = p_IDGMINY;
            _IDELEMENTU = p_IDELEMENTU;
            _DATAWERELEMENTU = p_DATAWERELEMENTU;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _STATUSDZIALKI = p_STATUSDZIALKI;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// A DataMember with no Name takes the property name as the element name, case included.
        /// With no Order set, DataContractSerializer writes these members alphabetically rather
        /// than in source order, so DATAARCH goes out before DATAUTW.
        /// </summary>
        [DataMember()]
        public string NAZWATABELIOBIEKTU {
            get { return _NAZWATABELIOBIEKTU; }
            set { _NAZWATABELIOBIEKTU = value; }
        }

        [DataMember()]
        public string NAZWADZIELNICY {
            get { return _NAZWADZIELNICY; }
            set { _NAZWADZIELNICY = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDPOWIATU {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDHIPOTEKI {
            get { return _IDHIPOTEKI; }
            set { _IDHIPOTEKI = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDRODZDOKHIP {
            get { return _IDRODZDOKHIP; }
            set { _IDRODZDOKHIP = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDOBIEKTU {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }

        [DataMember()]
        public string OZNNIERUCH {
            get { return _OZNNIERUCH; }
            set { _OZNNIERUCH = value; }
        }

        [DataMember()]
        public Nullable<Int64> POWEWID {
            get { return _POWEWID; }
            set { _POWEWID = value; }
        }

        [DataMember()]
        public Nullable<Int64> POWGEOD {
            get { return _POWGEOD; }
            set { _POWGEOD = value; }
        }

        /// <summary>
        /// STATUS is a bare nullable number. This class defines no set of allowed values, so any
        /// long or null is accepted.
        /// </summary>
        [DataMember()]
        public Nullable<Int64> STATUS {
            get { return _STATUS; }
            set { _STATUS = value; }
        }

        [DataMember()]
        public string DATAUTW {
            get { return _DATAUTW; }
            set { _DATAUTW = value; }
        }

        [DataMember()]
        public string DATAWER {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }

        [DataMember()]
        public string DATAARCH {
            get { return _DATAARCH; }
            set { _DATAARCH = value; }
        }

        [DataMember()]
        public string SYSTEM_ZRODLOWY {
            get { return _SYSTEM_ZRODLOWY; }
            set { _SYSTEM_ZRODLOWY = value; }
        }

        [DataMember()]
        public string DATA_IMPORTU {
            get { return _DATA_IMPORTU; }
            set { _DATA_IMPORTU = value; }
        }

        [DataMember()]
        public string IDENTYFIKATOR_ZRODLOWY {
            get { return _IDENTYFIKATOR_ZRODLOWY; }
            set { _IDENTYFIKATOR_ZRODLOWY = value; }
        }

        [DataMember()]
        public string NAZWA_TABELI_ZRODLOWEJ {
            get { return _NAZWA_TABELI_ZRODLOWEJ; }
            set { _NAZWA_TABELI_ZRODLOWEJ = value; }
        }

        [DataMember()]
        public string NAZWA_KOLUMNY_TABELI_ZRODLOWEJ {
            get { return _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ; }
            set { _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ = value; }
        }

        /// <summary>
        /// This coordinate-system value is a free-form string that nothing in the class reads or
        /// checks.
        /// </summary>
        [DataMember()]
        public string UKLAD_WSPOLRZEDNYCH_ZRODLOWY {
            get { return _UKLAD_WSPOLRZEDNYCH_ZRODLOWY; }
            set { _UKLAD_WSPOLRZEDNYCH_ZRODLOWY = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDGMINY {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDELEMENTU {
            get { return _IDELEMENTU; }
            set { _IDELEMENTU = value; }
        }

        [DataMember()]
        public string DATAWERELEMENTU {
            get { return _DATAWERELEMENTU; }
            set { _DATAWERELEMENTU = value; }
        }

        [DataMember()]
        public Nullable<Int64> USERID {
            get { return _USERID; }
            set { _USERID = value; }
        }

        [DataMember()]
        public string USERNAME {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        /// <summary>
        /// This is the last serialized member. Like every other property, it is a plain
        /// pass-through with no side effect on the other fields.
        /// </summary>
        [DataMember()]
        public string STATUSDZIALKI {
            get { return _STATUSDZIALKI; }
            set { _STATUSDZIALKI = value; }

        }
        #endregion
    
        #region Implementacja intefejsu IClonable
        /// <summary>
        /// Metoda tworzy kopię obiektu typu ELEMENTY_NOMENKLATUR na podstawie bieżacego obiektu.
        /// </summary>
        public object Clone() {
            // Each field is passed in the constructor's parameter order to build a new instance.
            // Strings are immutable and Nullable<Int64> is a value type, so the copy shares
            // nothing that can be changed: setting a property on the clone leaves the original
            // untouched. The result is typed as object, as ICloneable requires, so callers must
            // cast it back.
            return new ELEMENTY_NOMENKLATUR(_NAZWATABELIOBIEKTU, _NAZWADZIELNICY, _IDPOWIATU, _IDHIPOTEKI, _IDRODZDOKHIP, _IDOBIEKTU, _OZNNIERUCH, _POWEWID, _POWGEOD, _STATUS, _DATAUTW, _DATAWER, _DATAARCH, _SYSTEM_ZRODLOWY, _DATA_IMPORTU, _IDENTYFIKATOR_ZRODLOWY, _NAZWA_TABELI_ZRODLOWEJ, _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ, _UKLAD_WSPOLRZEDNYCH_ZRODLOWY, _IDGMINY, _IDELEMENTU, _DATAWERELEMENTU, _USERID, _USERNAME, _STATUSDZIALKI);
        }
	    #endregion
    }
}
