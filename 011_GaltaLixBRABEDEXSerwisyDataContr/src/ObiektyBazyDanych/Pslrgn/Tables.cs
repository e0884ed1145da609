/*
 * Plain data contracts for rows of the Pslrgn tables: addresses, a database history log,
 * institutions, persons and a database version record. Each class consists only of private fields
 * behind [DataMember] get/set properties and declares no constructor. It is created empty and then
 * filled through the setters or by the serializer. Identity numbers, postal codes and house
 * numbers are all strings, so their values pass through exactly as given with no format check, and
 * a null string is sent as a nil element. Property names are the wire names, so renaming one
 * changes the contract.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Pslrgn
{
    /// <summary>
    /// Address row with its own IDADRESU. IDOSOBYFIZ has the same name and type as the first member
    /// of OSOBY, but nothing in these classes enforces a link between them. Both ids are
    /// non-nullable longs and are sent as 0 when left unset.
    /// </summary>
    [DataContract]
    public class ADRESY
    {
        #region private fields
        private long    _IDOSOBYFIZ   ;
        private long    _IDADRESU     ;
        private string     _MIASTO       ;
        private string     _ULICA        ;
        /// <summary>
        /// NUMERDOMU and NUMERLOKALU are strings, so values that contain letters or slashes fit as
        /// well as plain digits.
        /// </summary>
        private string     _NUMERDOMU    ;
        private string     _NUMERLOKALU  ;
        /// <summary>
        /// TYP is free text; no set of allowed values is enforced here.
        /// </summary>
        private string     _TYP          ;
        private string     _POCZTA       ;
        private string     _KODPOCZTOWY  ;


        #endregion private fields

        #region public properties
         [DataMember]
        public long IDOSOBYFIZ
        {
            get { return _IDOSOBYFIZ;}
            set { _IDOSOBYFIZ = value;}
        }

         [DataMember]
        public long IDADRESU
        {
            get { return _IDADRESU;}
            set { _IDADRESU = value;}
        }

         [DataMember]
        public string MIASTO
        {
            get { return _MIASTO;}
            set { _MIASTO = value;}
        }

         [DataMember]
        public string ULICA
        {
            get { return _ULICA;}
            set { _ULICA = value;}
        }

         [DataMember]
        public string NUMERDOMU
        {
            get { return _NUMERDOMU;}
            set { _NUMERDOMU = value;}
        }

         [DataMember]
        public string NUMERLOKALU
        {
            get { return _NUMERLOKALU;}
            set { _NUMERLOKALU = value;}
        }

         [DataMember]
        public string TYP
        {
            get { return _TYP;}
            set { _TYP = value;}
        }

         [DataMember]
        public string POCZTA
        {
            get { return _POCZTA;}
            set { _POCZTA = value;}
        }

         [DataMember]
        public string KODPOCZTOWY
        {
            get { return _KODPOCZTOWY;}
            set { _KODPOCZTOWY = value;}
        }
        #endregion public properties
    }

    /// <summary>
    /// History row. DATA is a non-nullable DateTime, so an instance whose DATA was never set sends
    /// DateTime.MinValue rather than leaving the date out. AKCJA, OPIS and NAZWAZESTAWU are free
    /// strings that may be null.
    /// </summary>
    [DataContract]
    public class HISTORIA_BAZY
    {
        #region private fields
        private long    _IDHISTORIIBAZY  ;
        private DateTime _DATA            ;
        private string     _AKCJA            ;
        private string     _OPIS             ;
        private string     _NAZWAZESTAWU     ;


        #endregion private fields

        #region public properties
         [DataMember]
        public long IDHISTORIIBAZY
        {
            get { return _IDHISTORIIBAZY;}
            set { _IDHISTORIIBAZY = value;}
        }

         [DataMember]
        public DateTime DATA
        {
            get { return _DATA;}
            set { _DATA = value;}
        }

         [DataMember]
        public string AKCJA
        {
            get { return _AKCJA;}
            set { _AKCJA = value;}
        }

         [DataMember]
        public string OPIS
        {
            get { return _OPIS;}
            set { _OPIS = value;}
        }

         [DataMember]
        public string NAZWAZESTAWU
        {
            get { return _NAZWAZESTAWU;}
            set { _NAZWAZESTAWU = value;}
        }
        #endregion public properties
    }

    /// <summary>
    /// Institution row. Its address members are named MIEJSCOWOSC, NRDOMU and NRLOKALU, where
    /// ADRESY uses MIASTO, NUMERDOMU and NUMERLOKALU, so code that copies between the two classes
    /// must map these names by hand.
    /// </summary>
    [DataContract]
    public class INSTYTUCJE
    {
        #region private fields
        private long    _IDINSTYTUCJI  ;
        /// <summary>
        /// REGON and NIP are held as strings, so leading zeros and any separators are kept; no
        /// checksum or length test is done here.
        /// </summary>
        private string     _REGON         ;
        private string     _NIP           ;
        private string     _NAZWAPELNA    ;
        private string     _NAZWASKROCONA ;
        private string     _MIEJSCOWOSC   ;
        private string     _ULICA         ;
        private string     _NRDOMU        ;
        private string     _NRLOKALU      ;
        private string     _POCZTA        ;
        private string     _KODPOCZTOWY   ;


        #endregion private fields

        #region public properties
         [DataMember]
        public long IDINSTYTUCJI
        {
            get { return _IDINSTYTUCJI;}
            set { _IDINSTYTUCJI = value;}
        }

         [DataMember]
        public string REGON
        {
            get { return _REGON;}
            set { _REGON = value;}
        }

         [DataMember]
        public string NIP
        {
            get { return _NIP;}
            set { _NIP = value;}
        }

         [DataMember]
        public string NAZWAPELNA
        {
            get { return _NAZWAPELNA;}
            set { _NAZWAPELNA = value;}
        }

         [DataMember]
        public string NAZWASKROCONA
        {
            get { return _NAZWASKROCONA;}
            set { _NAZWASKROCONA = value;}
        }

         [DataMember]
        public string MIEJSCOWOSC
        {
            get { return _MIEJSCOWOSC;}
            set { _MIEJSCOWOSC = value;}
        }

         [DataMember]
        public string ULICA
        {
            get { return _ULICA;}
            set { _ULICA = value;}
        }

         [DataMember]
        public string NRDOMU
        {
            get { return _NRDOMU;}
            set { _NRDOMU = value;}
        }

         [DataMember]
        public string NRLOKALU
        {
            get { return _NRLOKALU;}
            set { _NRLOKALU = value;}
        }

         [DataMember]
        public string POCZTA
        {
            get { return _POCZTA;}
            set { _POCZTA = value;}
        }

         [DataMember]
        public string KODPOCZTOWY
        {
            get { return _KODPOCZTOWY;}
            set { _KODPOCZTOWY = value;}
        }
        #endregion public properties
    }

    /// <summary>
    /// Person row with a non-nullable IDOSOBYFIZ, which is 0 when unset; every other member is a
    /// string that may be null and is not validated.
    /// </summary>
    [DataContract]
    public class OSOBY
    {
        #region private fields
        private long _IDOSOBYFIZ   ;
        /// <summary>
        /// PLEC is a string, not an enum or a bool, so any text is accepted.
        /// </summary>
        private string  _PLEC        ;
        /// <summary>
        /// PESEL is kept as a string, so its digits, including a leading zero, pass through
        /// unchanged.
        /// </summary>
        private string  _PESEL       ;
        private string  _NIP         ;
        private string  _NAZWISKO    ;
        private string  _IMIE        ;
        private string  _IMIEDRUGIE  ;
        private string  _IMIEOJCA    ;
        private string  _IMIEMATKI   ;
        private string  _OBYWATELSTWO;
        /// <summary>
        /// DOKTOZSAMOSCI is a single string, so this record carries only one such value per person.
        /// </summary>
        private string  _DOKTOZSAMOSCI;


        #endregion private fields

        #region public properties
         [DataMember]
        public long IDOSOBYFIZ
        {
            get { return _IDOSOBYFIZ;}
            set { _IDOSOBYFIZ = value;}
        }

         [DataMember]
        public string PLEC
        {
            get { return _PLEC;}
            set { _PLEC = value;}
        }

         [DataMember]
        public string PESEL
        {
            get { return _PESEL;}
            set { _PESEL = value;}
        }

         [DataMember]
        public string NIP
        {
            get { return _NIP;}
            set { _NIP = value;}
        }

         [DataMember]
        public string NAZWISKO
        {
            get { return _NAZWISKO;}
            set { _NAZWISKO = value;}
        }

         [DataMember]
        public string IMIE
        {
            get { return _IMIE;}
            set { _IMIE = value;}
        }

         [DataMember]
        public string IMIEDRUGIE
        {
            get { return _IMIEDRUGIE;}
            set { _IMIEDRUGIE = value;}
        }

         [DataMember]
        public string IMIEOJCA
        {
            get { return _IMIEOJCA;}
            set { _IMIEOJCA = value;}
        }

         [DataMember]
        public string IMIEMATKI
        {
            get { return _IMIEMATKI;}
            set { _IMIEMATKI = value;}
        }

         [DataMember]
        public string OBYWATELSTWO
        {
            get { return _OBYWATELSTWO;}
            set { _OBYWATELSTWO = value;}
        }

         [DataMember]
        public string DOKTOZSAMOSCI
        {
            get { return _DOKTOZSAMOSCI;}
            set { _DOKTOZSAMOSCI = value;}
        }
        #endregion public properties
    }

    /// <summary>
    /// Database version row: a long ID plus NUMER_WERSJI as a string, so version numbers compare as
    /// text. For example, "10" sorts before "9" under ordinal string comparison because '1' is less
    /// than '9'.
    /// </summary>
    [DataContract]
    public class WERSJA_BAZY
    {
        #region private fields
        private long  _ID           ;
        private string   _NUMER_WERSJI;
        private string   _OPIS_WERSJI ;


        #endregion private fields

        #region public properties
         [DataMember]
        public long ID
        {
            get { return _ID;}
            set { _ID = value;}
        }

         [DataMember]
        public string NUMER_WERSJI
        {
            get { return _NUMER_WERSJI;}
            set { _NUMER_WERSJI = value;}
        }

         [DataMember]
        public string OPIS_WERSJI
        {
            get { return _OPIS_WERSJI;}
            set { _OPIS_WERSJI = value;}
        }
        #endregion public properties
    }
}
