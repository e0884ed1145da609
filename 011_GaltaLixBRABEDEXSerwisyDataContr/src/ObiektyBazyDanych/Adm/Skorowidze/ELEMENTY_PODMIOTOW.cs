/*
 * Holds one record of 41 named values about a party, either a legal entity (name, short name,
 * REGON, NIP, register data) or a natural person (PESEL, names, parents' names, citizenship,
 * identity document), and carries it as a WCF data contract. Every value is a string or a nullable
 * 64-bit integer, and no member validates, converts or derives anything. Values enter through a
 * single positional constructor or through the property setters, which deserialization also uses.
 * Clone rebuilds an equal, independent instance by passing every field back through that
 * constructor. Unlike ELEMENTY_NOMENKLATUR, it has no coordinate-system field but adds operator
 * and status-of-person identifiers.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze;
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// Only the DataMember properties are serialized. DataContractSerializer fills them through
    /// their setters without calling the constructor, so members missing from an incoming message
    /// remain null.
    /// </summary>
    [DataContract]
    public class ELEMENTY_PODMIOTOW : ICloneable
    {
        #region Deklaracje
        /// <summary>
        /// There are 41 backing fields, each exposed by exactly one public property, and none has
        /// an initializer.
        /// </summary>
        private string _NAZWATABELIOBIEKTU;
        private string _NAZWADZIELNICY;
        private Nullable<Int64> _IDPOWIATU;
        /// <summary>
        /// IDINSTYT and IDOSOBYFIZ are independent nullable values. Nothing here requires exactly
        /// one of them to be set, so both or neither may be present.
        /// </summary>
        private Nullable<Int64> _IDINSTYT;
        private Nullable<Int64> _IDOSOBYFIZ;
        private Nullable<Int64> _IDOBIEKTU;
        private Nullable<Int64> _IDSTATUSUOSOBY;
        private string _SKROTNAZWY;
        private string _NAZWA;
        /// <summary>
        /// REGON, NIP and PESEL are stored as strings, so leading zeros survive. No length, digit
        /// or checksum test is applied to any of them.
        /// </summary>
        private string _REGON;
        private string _NIP;
        private string _PESEL;
        private string _REJESTRNAZWA;
        private string _REJESTRNUMER;
        private string _REJESTRSAD;
        /// <summary>
        /// PLEC is an unconstrained nullable long. Any value, including negatives, is stored as
        /// given.
        /// </summary>
        private Nullable<Int64> _PLEC;
        private string _NAZWISKO;
        private string _IMIE;
        private string _IMIEDRUGIE;
        private string _IMIEOJCA;
        private string _IMIEMATKI;
        private Nullable<Int64> _IDOBYWATELSTWA;
        private string _DOKTOZSAMOSCI;
        private Nullable<Int64> _STATUS;
        /// <summary>
        /// The three date values are plain text. Nothing here compares them or checks that DATAARCH
        /// is later than DATAUTW.
        /// </summary>
        private string _DATAUTW;
        private string _DATAWER;
        private string _DATAARCH;
        private Nullable<Int64> _IDRODZINSTYTUCJI;
        /// <summary>
        /// Both operator identifiers are nullable and separate from USERID below. The class sets
        /// none of them on its own; each takes only the value passed in.
        /// </summary>
        private Nullable<Int64> _IDOPERATORAZMIANY;
        private Nullable<Int64> _IDOPERATORAARCHIWIZACJI;
        private string _SYSTEM_ZRODLOWY;
        private string _DATA_IMPORTU;
        private string _IDENTYFIKATOR_ZRODLOWY;
        private string _NAZWA_TABELI_ZRODLOWEJ;
        private string _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ;
        private Nullable<Int64> _IDGMINY;
        private Nullable<Int64> _IDELEMENTU;
        private string _DATAWERELEMENTU;
        private Nullable<Int64> _USERID;
        private string _USERNAME;
        /// <summary>
        /// The lower-case name is kept as written. The serialized element is "statusWRZ", and
        /// because matching is case-sensitive, a client sending "STATUSWRZ" would leave this field
        /// null.
        /// </summary>
        private string _statusWRZ;

        /// <summary>
        /// The 41 positional parameters do not follow the field order. PESEL comes 15th, after
        /// p_REJESTRSAD, not beside p_NIP. A caller who follows the field list and passes a PESEL
        /// 12th stores it in _REJESTRNAZWA. Each register value then shifts one field down, and the
        /// real p_REJESTRSAD value lands in _PESEL. It all compiles because the types are the same.
        /// Nothing is checked, and null is accepted everywhere.
        /// </summary>
        public ELEMENTY_PODMIOTOW( string p_NAZWATABELIOBIEKTU, string p_NAZWADZIELNICY, Nullable<Int64> p_IDPOWIATU, Nullable<Int64> p_IDINSTYT, Nullable<Int64> p_IDOSOBYFIZ, Nullable<Int64> p_IDOBIEKTU, Nullable<Int64> p_IDSTATUSUOSOBY, string p_SKROTNAZWY, string p_NAZWA, string p_REGON, string p_NIP, string p_REJESTRNAZWA, string p_REJESTRNUMER, string p_REJESTRSAD, string p_PESEL, Nullable<Int64> p_PLEC, string p_NAZWISKO, string p_IMIE, string p_IMIEDRUGIE, string p_IMIEOJCA, string p_IMIEMATKI, Nullable<Int64> p_IDOBYWATELSTWA, string p_DOKTOZSAMOSCI, Nullable<Int64> p_STATUS, string p_DATAUTW, string p_DATAWER, string p_DATAARCH, Nullable<Int64> p_IDRODZINSTYTUCJI, Nullable<Int64> p_IDOPERATORAZMIANY, Nullable<Int64> p_IDOPERATORAARCHIWIZACJI, string p_SYSTEM_ZRODLOWY, string p_DATA_IMPORTU, string p_IDENTYFIKATOR_ZRODLOWY, string p_NAZWA_TABELI_ZRODLOWEJ, string p_NAZWA_KOLUMNY_TABELI_ZRODLOWEJ, Nullable<Int64> p_IDGMINY, Nullable<Int64> p_IDELEMENTU, string p_DATAWERELEMENTU, Nullable<Int64> p_USERID, string p_USERNAME, string p_statusWRZ) {
            _NAZWATABELIOBIEKTU = p_NAZWATABELIOBIEKTU;
            _NAZWADZIELNICY = p_NAZWADZIELNICY;
            _IDPOWIATU = p_IDPOWIATU;
            _IDINSTYT = p_IDINSTYT;
            _IDOSOBYFIZ = p_IDOSOBYFIZ;
            _IDOBIEKTU = p_IDOBIEKTU;
            _IDSTATUSUOSOBY = p_IDSTATUSUOSOBY;
            _SKROTNAZWY = p_SKROTNAZWY;
            _NAZWA = p_NAZWA;
            _REGON = p_REGON;
            _NIP = p_NIP;
            _REJESTRNAZWA = p_REJESTRNAZWA;
            _REJESTRNUMER = p_REJESTRNUMER;
            _REJESTRSAD = p_REJESTRSAD;
            // The assignments mirror the parameter order, so PESEL is stored after the register
            // fields here as well.
            _PESEL = p_PESEL;
            _PLEC = p_PLEC;
            _NAZWISKO = p_NAZWISKO;
            _IMIE = p_IMIE;
            _IMIEDRUGIE = p_IMIEDRUGIE;
            _IMIEOJCA = p_IMIEOJCA;
            _IMIEMATKI = p_IMIEMATKI;
            _IDOBYWATELSTWA = p_IDOBYWATELSTWA;
            _DOKTOZSAMOSCI = p_DOKTOZSAMOSCI;
            _STATUS = p_STATUS;
            _DATAUTW = p_DATAUTW;
            _DATAWER = p_DATAWER;
            _DATAARCH = p_DATAARCH;
            _IDRODZINSTYTUCJI = p_IDRODZINSTYTUCJI;
            _IDOPERATORAZMIANY = p_IDOPERATORAZMIANY;
            _IDOPERATORAARCHIWIZACJI = p_IDOPERATORAARCHIWIZACJI;
            _SYSTEM_ZRODLOWY = p_SYSTEM_ZRODLOWY;
            _DATA_IMPORTU = p_DATA_IMPORTU;
            _IDENTYFIKATOR_ZRODLOWY = p_IDENTYFIKATOR_ZRODLOWY;
            _NAZWA_TABELI_ZRODLOWEJ = p_NAZWA_TABELI_ZRODLOWEJ;
            _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ = p_NAZWA_KOLUMNY_TABELI_ZRODLOWEJ;
            _IDGMINY = p_IDGMINY;
            _IDELEMENTU = p_IDELEMENTU;
            _DATAWERELEMENTU = p_DATAWERELEMENTU;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _statusWRZ = p_statusWRZ;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Without a Name, each DataMember uses the property name as its element name. Without an
        /// Order, members are written alphabetically, not in the order they are declared.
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
        public Nullable<Int64> IDINSTYT {
            get { return _IDINSTYT; }
            set { _IDINSTYT = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDOSOBYFIZ {
            get { return _IDOSOBYFIZ; }
            set { _IDOSOBYFIZ = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDOBIEKTU {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDSTATUSUOSOBY {
            get { return _IDSTATUSUOSOBY; }
            set { _IDSTATUSUOSOBY = value; }
        }

        [DataMember()]
        public string SKROTNAZWY {
            get { return _SKROTNAZWY; }
            set { _SKROTNAZWY = value; }
        }

        [DataMember()]
        public string NAZWA {
            get { return _NAZWA; }
            set { _NAZWA = value; }
        }

        /// <summary>
        /// NIP is declared before REGON here, reverse of the field and constructor order. Source
        /// position of a property changes neither the constructor nor the element names.
        /// </summary>
        [DataMember()]
        public string NIP {
            get { return _NIP; }
            set { _NIP = value; }
        }

        [DataMember()]
        public string REGON {
            get { return _REGON; }
            set { _REGON = value; }
        }

        [DataMember()]
        public string REJESTRNAZWA {
            get { return _REJESTRNAZWA; }
            set { _REJESTRNAZWA = value; }
        }

        [DataMember()]
        public string REJESTRNUMER {
            get { return _REJESTRNUMER; }
            set { _REJESTRNUMER = value; }
        }

        [DataMember()]
        public string REJESTRSAD {
            get { return _REJESTRSAD; }
            set { _REJESTRSAD = value; }
        }

        [DataMember()]
        public string PESEL {
            get { return _PESEL; }
            set { _PESEL = value; }
        }

        [DataMember()]
        public Nullable<Int64> PLEC {
            get { return _PLEC; }
            set { _PLEC = value; }
        }

        [DataMember()]
        public string NAZWISKO {
            get { return _NAZWISKO; }
            set { _NAZWISKO = value; }
        }

        [DataMember()]
        public string IMIE {
            get { return _IMIE; }
            set { _IMIE = value; }
        }

        [DataMember()]
        public string IMIEDRUGIE {
            get { return _IMIEDRUGIE; }
            set { _IMIEDRUGIE = value; }
        }

        [DataMember()]
        public string IMIEOJCA {
            get { return _IMIEOJCA; }
            set { _IMIEOJCA = value; }
        }

        [DataMember()]
        public string IMIEMATKI {
            get { return _IMIEMATKI; }
            set { _IMIEMATKI = value; }
        }

        /// <summary>
        /// Citizenship is a bare nullable identifier. Nothing here checks it against a list of
        /// known values.
        /// </summary>
        [DataMember()]
        public Nullable<Int64> IDOBYWATELSTWA {
            get { return _IDOBYWATELSTWA; }
            set { _IDOBYWATELSTWA = value; }
        }

        [DataMember()]
        public string DOKTOZSAMOSCI {
            get { return _DOKTOZSAMOSCI; }
            set { _DOKTOZSAMOSCI = value; }
        }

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
        public Nullable<Int64> IDRODZINSTYTUCJI {
            get { return _IDRODZINSTYTUCJI; }
            set { _IDRODZINSTYTUCJI = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDOPERATORAZMIANY {
            get { return _IDOPERATORAZMIANY; }
            set { _IDOPERATORAZMIANY = value; }
        }

        [DataMember()]
        public Nullable<Int64> IDOPERATORAARCHIWIZACJI {
            get { return _IDOPERATORAARCHIWIZACJI; }
            set { _IDOPERATORAARCHIWIZACJI = value; }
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
        /// The getter and setter do nothing beyond storing and returning the value, the same as
        /// every other property in the class.
        /// </summary>
        [DataMember()]
        public string statusWRZ {
            get { return _statusWRZ; }
            set { _statusWRZ = value; }

        }
        #endregion
    
        #region Implementacja intefejsu IClonable
        /// <summary>
        /// Metoda tworzy kopię obiektu typu ELEMENTY_PODMIOTOW na podstawie bieżacego obiektu.
        /// </summary>
        public object Clone() {
            // Arguments are passed in the constructor's order, including PESEL after the register
            // fields. IDSTATUSUOSOBY is read through its property, whose getter returns
            // _IDSTATUSUOSOBY unchanged, so the result is the same as reading the field. The copy
            // holds only immutable strings and nullable values, so changing either object never
            // affects the other. Callers must cast the returned object back to ELEMENTY_PODMIOTOW.
            return new ELEMENTY_PODMIOTOW(_NAZWATABELIOBIEKTU, _NAZWADZIELNICY, _IDPOWIATU, _IDINSTYT, _IDOSOBYFIZ, _IDOBIEKTU, IDSTATUSUOSOBY, _SKROTNAZWY, _NAZWA, _REGON, _NIP, _REJESTRNAZWA, _REJESTRNUMER, _REJESTRSAD, _PESEL, _PLEC, _NAZWISKO, _IMIE, _IMIEDRUGIE, _IMIEOJCA, _IMIEMATKI, _IDOBYWATELSTWA, _DOKTOZSAMOSCI, _STATUS, _DATAUTW, _DATAWER, _DATAARCH, _IDRODZINSTYTUCJI, _IDOPERATORAZMIANY, _IDOPERATORAARCHIWIZACJI, _SYSTEM_ZRODLOWY, _DATA_IMPORTU, _IDENTYFIKATOR_ZRODLOWY, _NAZWA_TABELI_ZRODLOWEJ, _NAZWA_KOLUMNY_TABELI_ZRODLOWEJ, _IDGMINY, _IDELEMENTU, _DATAWERELEMENTU, _USERID, _USERNAME, _statusWRZ);
        }
	    #endregion
    }
}
