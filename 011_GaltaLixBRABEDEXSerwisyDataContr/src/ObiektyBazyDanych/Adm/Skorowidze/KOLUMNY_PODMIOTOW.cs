/*
 * Holds one row of ADM.KOLUMNY_PODMIOTOW, a party record. It has fields for a person (surname,
 * given names, parents' names, PESEL, identity document), for an organisation (name, short name,
 * NIP, REGON), and an address kept as text. The constructor stores all arguments, the [DataMember]
 * properties pass them through, and Clone copies them back through the constructor. Nothing
 * enforces which group of fields is filled, so a record may carry person data, organisation data,
 * both or neither.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze
{
    /// <summary>
    /// Tablica: <b>ADM.KOLUMNY_PODMIOTOW</b> - opis pozostałych danych
    /// </summary>
    [DataContract]
    public class KOLUMNY_PODMIOTOW : ICloneable
    {
        #region Obsluga 'pol prywatnych' dla Wlasciwosci Klasy
        /// <summary>
        /// NR is non-nullable, so a serialized record without it arrives with NR equal to 0.
        /// </summary>
        private long _NR;
        private Nullable<long> _IDSKOROWIDZA;
        /// <summary>
        /// The name fields are separate strings with no checks. Empty, null or whitespace values
        /// are all stored as given.
        /// </summary>
        private string _NAZWISKO;
        private string _IMIE;
        private string _IMIEDRUGIE;
        private string _IMIEOJCA;
        private string _IMIEMATKI;
        /// <summary>
        /// PESEL, NIP and REGON are held as strings, so leading zeros and any separators survive.
        /// No length or checksum validation is done here.
        /// </summary>
        private string _PESEL;
        private string _NIP;
        private string _DOKTOZSAMOSCI;
        private string _NAZWA;
        private string _SKROTNAZWY;
        private string _REGON;
        /// <summary>
        /// The only numeric field among the personal data. Its meaning depends on values held
        /// elsewhere, and this class does not check them.
        /// </summary>
        private Nullable<long> _IDSTATUSUOSOBY;
        /// <summary>
        /// The address is free text. Unlike KOLUMNY_ADRESOW, there is no id linking it to a street
        /// index.
        /// </summary>
        private string _MIEJSCOWOSC;
        private string _ULICA;
        private string _NUMER_DOMU;
        private string _NUMER_LOKALU;
        private Nullable<long> _USERID;
        private string _USERNAME;
        private string _DATAWER;
        private string _DATAARCH;
        private Nullable<long> _IDOBIEKTU;
        #endregion


        /// <summary>
        /// Takes all 23 values positionally. Several adjacent parameters are strings, such as
        /// NAZWISKO, IMIE and IMIEDRUGIE, so swapping two of them compiles silently and Clone must
        /// keep the same order.
        /// </summary>
        public KOLUMNY_PODMIOTOW
        (
            long p_NR,
            Nullable<long> p_IDSKOROWIDZA,
            string p_NAZWISKO,
            string p_IMIE,
            string p_IMIEDRUGIE,
            string p_IMIEOJCA,
            string p_IMIEMATKI,
            string p_PESEL,
            string p_NIP,
            string p_DOKTOZSAMOSCI,
            string p_NAZWA,
            string p_SKROTNAZWY,
            string p_REGON,
            Nullable<long> p_IDSTATUSUOSOBY,
            string p_MIEJSCOWOSC,
            string p_ULICA,
            string p_NUMER_DOMU,
            string p_NUMER_LOKALU,
            Nullable<long> p_USERID,
            string p_USERNAME,
            string p_DATAWER,
            string p_DATAARCH,
            Nullable<long> p_IDOBIEKTU
  
        )
        {
            // Plain assignments in declaration order. Deserialization does not run this
            // constructor, so any check added here would not cover records received over the wire.
            _NR = p_NR;
            _IDSKOROWIDZA = p_IDSKOROWIDZA;
            _NAZWISKO = p_NAZWISKO;
            _IMIE = p_IMIE;
            _IMIEDRUGIE = p_IMIEDRUGIE;
            _IMIEOJCA = p_IMIEOJCA;
            _IMIEMATKI = p_IMIEMATKI;
            _PESEL = p_PESEL;
            _NIP = p_NIP;
            _DOKTOZSAMOSCI = p_DOKTOZSAMOSCI;
            _NAZWA = p_NAZWA;
            _SKROTNAZWY = p_SKROTNAZWY;
            _REGON = p_REGON;
            _IDSTATUSUOSOBY = p_IDSTATUSUOSOBY;
            _MIEJSCOWOSC = p_MIEJSCOWOSC;
            _ULICA = p_ULICA;
            _NUMER_DOMU = p_NUMER_DOMU;
            _NUMER_LOKALU = p_NUMER_LOKALU;
            _USERID = p_USERID;
            _USERNAME = p_USERNAME;
            _DATAWER = p_DATAWER;
            _DATAARCH = p_DATAARCH;
            _IDOBIEKTU = p_IDOBIEKTU;
        }


        #region Obsluga 'pol prywatnych' dla DataContract
        /// <summary>
        /// NR
        /// </summary>
        [DataMember]
        public long NR
        {
            // The getter returns the stored long; a default-built record reads 0.
            get { return _NR; }
            set { _NR = value; }
        }

        /// <summary>
        /// IDSKOROWIDZA
        /// </summary>
        [DataMember]
        public Nullable<long> IDSKOROWIDZA
        {
            get { return _IDSKOROWIDZA; }
            set { _IDSKOROWIDZA = value; }
        }

        /// <summary>
        /// NAZWISKO
        /// </summary>
        [DataMember]
        public string NAZWISKO
        {
            get { return _NAZWISKO; }
            set { _NAZWISKO = value; }
        }

        /// <summary>
        /// IMIE
        /// </summary>
        [DataMember]
        public string IMIE
        {
            get { return _IMIE; }
            set { _IMIE = value; }
        }

        /// <summary>
        /// IMIEDRUGIE
        /// </summary>
        [DataMember]
        public string IMIEDRUGIE
        {
            get { return _IMIEDRUGIE; }
            set { _IMIEDRUGIE = value; }
        }

        /// <summary>
        /// IMIEOJCA
        /// </summary>
        [DataMember]
        public string IMIEOJCA
        {
            get { return _IMIEOJCA; }
            set { _IMIEOJCA = value; }
        }

        /// <summary>
        /// IMIEMATKI
        /// </summary>
        [DataMember]
        public string IMIEMATKI
        {
            get { return _IMIEMATKI; }
            set { _IMIEMATKI = value; }
        }

        /// <summary>
        /// PESEL
        /// </summary>
        [DataMember]
        public string PESEL
        {
            // Every property, including this one, is a [DataMember], so identity numbers go out in
            // each serialized copy of the record.
            get { return _PESEL; }
            set { _PESEL = value; }
        }

        /// <summary>
        /// NIP
        /// </summary>
        [DataMember]
        public string NIP
        {
            get { return _NIP; }
            set { _NIP = value; }
        }

        /// <summary>
        /// DOKTOZSAMOSCI
        /// </summary>
        [DataMember]
        public string DOKTOZSAMOSCI
        {
            get { return _DOKTOZSAMOSCI; }
            set { _DOKTOZSAMOSCI = value; }
        }

        /// <summary>
        /// NAZWA
        /// </summary>
        [DataMember]
        public string NAZWA
        {
            get { return _NAZWA; }
            set { _NAZWA = value; }
        }

        /// <summary>
        /// SKROTNAZWY
        /// </summary>
        [DataMember]
        public string SKROTNAZWY
        {
            get { return _SKROTNAZWY; }
            set { _SKROTNAZWY = value; }
        }

        /// <summary>
        /// REGON
        /// </summary>
        [DataMember]
        public string REGON
        {
            get { return _REGON; }
            set { _REGON = value; }
        }

        /// <summary>
        /// IDSTATUSUOSOBY
        /// </summary>
        [DataMember]
        public Nullable<long> IDSTATUSUOSOBY
        {
            // A null status reads back as null after a round trip through the serializer.
            get { return _IDSTATUSUOSOBY; }
            set { _IDSTATUSUOSOBY = value; }
        }

        /// <summary>
        /// MIEJSCOWOSC
        /// </summary>
        [DataMember]
        public string MIEJSCOWOSC
        {
            get { return _MIEJSCOWOSC; }
            set { _MIEJSCOWOSC = value; }
        }

        /// <summary>
        /// ULICA
        /// </summary>
        [DataMember]
        public string ULICA
        {
            get { return _ULICA; }
            set { _ULICA = value; }
        }

        /// <summary>
        /// NUMERDOMU
        /// </summary>
        [DataMember]
        public string NUMER_DOMU
        {
            // House and flat numbers are strings, so values like "5B" or an empty string are kept
            // as given.
            get { return _NUMER_DOMU; }
            set { _NUMER_DOMU = value; }
        }

        /// <summary>
        /// NUMERLOKALU
        /// </summary>
        [DataMember]
        public string NUMER_LOKALU
        {
            get { return _NUMER_LOKALU; }
            set { _NUMER_LOKALU = value; }
        }

        /// <summary>
        /// USERID
        /// </summary>
        [DataMember]
        public Nullable<long> USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }

        /// <summary>
        /// USERNAME
        /// </summary>
        [DataMember]
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        /// <summary>
        /// DATAWER
        /// </summary>
        [DataMember]
        public string DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }

        /// <summary>
        /// DATAARCH
        /// </summary>
        [DataMember]
        public string DATAARCH
        {
            get { return _DATAARCH; }
            set { _DATAARCH = value; }
        }

        /// <summary>
        /// IDOBIEKTU
        /// </summary>
        [DataMember]
        public Nullable<long> IDOBIEKTU
        {
            get { return _IDOBIEKTU; }
            set { _IDOBIEKTU = value; }
        }


        #region ICloneable Members

        /// <summary>
        /// Metoda zwraca <b>Clone</b> danego obiektu.
        /// </summary>
        public object Clone()
        {
            // Rebuilds the record through the constructor, in parameter order. IDSTATUSUOSOBY is
            // read through its property, which returns the same field, so the copy holds the same
            // value. Every field is a string or a value type, so editing the clone does not touch
            // the original.
            return new KOLUMNY_PODMIOTOW
            (
                this._NR,
                this._IDSKOROWIDZA,
                this._NAZWISKO,
                this._IMIE,
                this._IMIEDRUGIE,
                this._IMIEOJCA,
                this._IMIEMATKI,
                this._PESEL,
                this._NIP,
                this._DOKTOZSAMOSCI,
                this._NAZWA,
                this._SKROTNAZWY,
                this._REGON,
                this.IDSTATUSUOSOBY,
                this._MIEJSCOWOSC,
                this._ULICA,
                this._NUMER_DOMU,
                this._NUMER_LOKALU,
                this._USERID,
                this._USERNAME,
                this._DATAWER,
                this._DATAARCH,
                this._IDOBIEKTU

            );
        }
        #endregion
        #endregion

    }
}
