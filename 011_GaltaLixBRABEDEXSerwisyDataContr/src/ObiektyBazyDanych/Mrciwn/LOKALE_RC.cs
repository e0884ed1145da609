/*
 * Carries one flat record across a WCF data contract. Each public property wraps a private field
 * of the same name with a leading underscore. Each property carries [DataMember], so
 * DataContractSerializer reads and writes the properties and never the fields. No member
 * validates, converts or derives anything: a getter returns exactly what the last setter stored.
 * An instance that nobody filled holds 0 in every number, null in every string and
 * DateTime.MinValue in every date, and a serialized copy carries those same values.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// [DataContract] makes serialization opt-in, so only [DataMember] properties travel. With no
    /// Name or Order set, they go on the wire under their exact property names in alphabetical
    /// order. Renaming or retyping a property therefore changes the contract that clients see.
    /// </summary>
    [DataContract]
    public class LOKALE_RC
    {
        /// <summary>
        /// Has the same name and long type as IDOBIEKTU_RC in NIERUCHOMOSCI,
        /// OBCIAZENIANIERUCHOMOSCI, OBIEKTYADR_RC and OBIEKTYDOK_RC, so a value copies between
        /// these records without a cast.
        /// </summary>
        long _IDOBIEKTU_RC;
        [DataMember]
        public long IDOBIEKTU_RC
        {
            get { return _IDOBIEKTU_RC; }
            set { _IDOBIEKTU_RC = value; }
        }


        /// <summary>
        /// The two _EGBIL ids and IDINSTANCJI_EGBIL are independent longs. Nothing here keeps them
        /// consistent with IDOBIEKTU_RC, so whoever fills the record sets every one of them.
        /// </summary>
        long _IDOBIEKTU_EGBIL;
        [DataMember]
        public long IDOBIEKTU_EGBIL
        {
            get { return _IDOBIEKTU_EGBIL; }
            set { _IDOBIEKTU_EGBIL = value; }
        }


        long _IDINSTANCJI_EGBIL;
        [DataMember]
        public long IDINSTANCJI_EGBIL
        {
            get { return _IDINSTANCJI_EGBIL; }
            set { _IDINSTANCJI_EGBIL = value; }
        }


        /// <summary>
        /// Stays null until set. DataMember's default EmitDefaultValue is true, so a null is
        /// written as an explicit nil element rather than left out.
        /// </summary>
        string _IDENTYFIKATOR;
        [DataMember]
        public string IDENTYFIKATOR
        {
            get { return _IDENTYFIKATOR; }
            set { _IDENTYFIKATOR = value; }
        }


        long _IDFUNKCJAPODSTAWOWA;
        [DataMember]
        public long IDFUNKCJAPODSTAWOWA
        {
            get { return _IDFUNKCJAPODSTAWOWA; }
            set { _IDFUNKCJAPODSTAWOWA = value; }
        }


        long _IDFUNKCJADRUGORZEDNA;
        [DataMember]
        public long IDFUNKCJADRUGORZEDNA
        {
            get { return _IDFUNKCJADRUGORZEDNA; }
            set { _IDFUNKCJADRUGORZEDNA = value; }
        }


        /// <summary>
        /// Is a float, unlike the double area members below, so it holds only about seven
        /// significant digits. For example, 2.5 is stored exactly but 0.1 is not.
        /// </summary>
        float _KONDYGNACJA;
        [DataMember]
        public float KONDYGNACJA
        {
            get { return _KONDYGNACJA; }
            set { _KONDYGNACJA = value; }
        }


        /// <summary>
        /// These counts are signed longs and no setter checks them, so negative or zero values are
        /// stored and serialized as given.
        /// </summary>
        long _ILOSCIZB;
        [DataMember]
        public long ILOSCIZB
        {
            get { return _ILOSCIZB; }
            set { _ILOSCIZB = value; }
        }


        long _LICZBAPOMIESZCZENPRZYNALEZNYCH;
        [DataMember]
        public long LICZBAPOMIESZCZENPRZYNALEZNYCH
        {
            get { return _LICZBAPOMIESZCZENPRZYNALEZNYCH; }
            set { _LICZBAPOMIESZCZENPRZYNALEZNYCH = value; }
        }


        long _IDRODZAJPRAWA;
        [DataMember]
        public long IDRODZAJPRAWA
        {
            get { return _IDRODZAJPRAWA; }
            set { _IDRODZAJPRAWA = value; }
        }


        /// <summary>
        /// Is a long, so it holds whole numbers only. Assigning a decimal or double needs an
        /// explicit cast that truncates, for example 1234.9 becomes 1234.
        /// </summary>
        long _WARTOSC;
        [DataMember]
        public long WARTOSC
        {
            get { return _WARTOSC; }
            set { _WARTOSC = value; }
        }


        /// <summary>
        /// DateTime is a struct and cannot be null. An unset date reads as DateTime.MinValue, and a
        /// caller cannot tell that apart from a stored minimum.
        /// </summary>
        DateTime _DATAUTW;
        [DataMember]
        public DateTime DATAUTW
        {
            get { return _DATAUTW; }
            set { _DATAUTW = value; }
        }


        DateTime _DATAWER;
        [DataMember]
        public DateTime DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }


        /// <summary>
        /// Is an int here, but STATUS in OBCIAZENIANIERUCHOMOSCI is a long. Copying from there
        /// needs an explicit cast, which loses values outside the int range.
        /// </summary>
        int _STATUS;
        [DataMember]
        public int STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }


        /// <summary>
        /// Has the same name and long type as IDNIERUCHOMOSCI in OBCIAZENIANIERUCHOMOSCI.
        /// </summary>
        long _IDNIERUCHOMOSCI;
        [DataMember]
        public long IDNIERUCHOMOSCI
        {
            get { return _IDNIERUCHOMOSCI; }
            set { _IDNIERUCHOMOSCI = value; }
        }


        long _IDGMINY;
        [DataMember]
        public long IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }


        long _IDJEDNREJ;
        [DataMember]
        public long IDJEDNREJ
        {
            get { return _IDJEDNREJ; }
            set { _IDJEDNREJ = value; }
        }


        long _IDOBREBU;
        [DataMember]
        public long IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }


        long _IDBUDYNKU_EGBIL;
        [DataMember]
        public long IDBUDYNKU_EGBIL
        {
            get { return _IDBUDYNKU_EGBIL; }
            set { _IDBUDYNKU_EGBIL = value; }
        }


        /// <summary>
        /// Is numeric, so it cannot keep leading zeros or letters. NRDZIALKI below is a string and
        /// keeps the text exactly as set.
        /// </summary>
        long _NREWLOKALU;
        [DataMember]
        public long NREWLOKALU
        {
            get { return _NREWLOKALU; }
            set { _NREWLOKALU = value; }
        }


        /// <summary>
        /// Is a string like KW in NIERUCHOMOSCI. It is passed through unparsed, and its format is
        /// not checked.
        /// </summary>
        string _KW;
        [DataMember]
        public string KW
        {
            get { return _KW; }
            set { _KW = value; }
        }


        long _NRBUDYNKU;
        [DataMember]
        public long NRBUDYNKU
        {
            get { return _NRBUDYNKU; }
            set { _NRBUDYNKU = value; }
        }


        string _NRDZIALKI;
        [DataMember]
        public string NRDZIALKI
        {
            get { return _NRDZIALKI; }
            set { _NRDZIALKI = value; }
        }


        /// <summary>
        /// Both area members are doubles. Arithmetic on them can show binary rounding, for example
        /// 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        double _POWUZYTKOWA;
        [DataMember]
        public double POWUZYTKOWA
        {
            get { return _POWUZYTKOWA; }
            set { _POWUZYTKOWA = value; }
        }


        double _POWPOMPRZYN;
        [DataMember]
        public double POWPOMPRZYN
        {
            get { return _POWPOMPRZYN; }
            set { _POWPOMPRZYN = value; }
        }


        string _UWAGA;
        [DataMember]
        public string UWAGA
        {
            get { return _UWAGA; }
            set { _UWAGA = value; }
        }


        long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }


        long _IDARKUSZA;
        [DataMember]
        public long IDARKUSZA
        {
            get { return _IDARKUSZA; }
            set { _IDARKUSZA = value; }
        }

        /// <summary>
        /// Is held as text, not as a number. Any arithmetic on it needs the caller to parse it
        /// first.
        /// </summary>
        string _UDZIALWPRAWIE;
        [DataMember]
        public string UDZIALWPRAWIE
        {
            get { return _UDZIALWPRAWIE; }
            set { _UDZIALWPRAWIE = value; }
        }

        /// <summary>
        /// The serializer writes the DateTime's Kind (UTC, local or unspecified) into the text. The
        /// Kind the setter received therefore decides how a client on another machine reads the
        /// moment.
        /// </summary>
        DateTime _DATAODDANIADOUZYTKU;
        [DataMember]
        public DateTime DATAODDANIADOUZYTKU
        {
            get { return _DATAODDANIADOUZYTKU; }
            set { _DATAODDANIADOUZYTKU = value; }
        }

    }
}
