/*
 * Carries one grid row as a data contract derived from DDGObiektRC. It has twenty-one settable
 * properties over private fields, plus the inherited IdObiektuRC, and no logic, validation or
 * defaults. Numeric and date members are nullable, so null means the value is not present. Text
 * members are plain strings that may also be null or empty, and they pass through unchecked.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    /// <summary>
    /// Only members marked DataMember are serialized. The attributes give no Name, so each property
    /// name is its element name on the wire, and renaming a property changes the contract that
    /// receivers see. They give no Order either, so members are written alphabetically, after the
    /// base class's IdObiektuRC.
    /// </summary>
    [DataContract]
    public class DDGBudynekRC : DDGObiektRC
    {
        #region // ---------------- Fields -------------------

        /// <summary>
        /// Every field here is a string or a nullable type, so a new instance sends all members as
        /// null until they are set.
        /// </summary>
        private string _nazwaGminy;
        private string _nazwaObrebu;
        private string _nrDzialki;
        private long? _nrEwidencyjnyBudynku;
        private string _KW;
        private string _adres;
        private string _nrArkusza;
        private string _funkcjaPodstawowa;
        private string _funkcjaDrugorzedna;
        private long? _iloscLokali;
        private long? _iloscKondygnacjiPodziemnych;
        /// <summary>
        /// This is a float? rather than an integer type, so the count can hold a fractional value
        /// such as 1.5. The two area fields below use the same single-precision type.
        /// </summary>
        private float? _iloscKondygnacjiNadziemnych;
        private float? _powZabudowy;
        private float? _powUzytkowa;
        private string _materialScianZew;
        /// <summary>
        /// The year is a plain nullable number, unlike the full DateTime? held in the next field,
        /// so no calendar check applies to it.
        /// </summary>
        private long? _rokBudowy;
        private System.DateTime? _dataOddaniaDoUzytku;
        /// <summary>
        /// This is a nullable int rather than a bool, so null, 0 and any other integer are all
        /// distinct values and pass through unchanged.
        /// </summary>
        private int? _czyRejestrZabytkow;
        private string _rodzajPrawa;
        private string _udzialWPrawie;
        private string _uwaga;

        #endregion

        #region // ---------------- Properties -----------------

        [DataMember]
        public string NazwaGminy {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }

        [DataMember]
        public string NazwaObrebu {
            get { return _nazwaObrebu; }
            set { _nazwaObrebu = value; }
        }

        [DataMember]
        public string NrDzialki {
            get { return _nrDzialki; }
            set { _nrDzialki = value; }
        }

        [DataMember]
        public long? NrEwidencyjnyBudynku {
            get { return _nrEwidencyjnyBudynku; }
            set { _nrEwidencyjnyBudynku = value; }
        }

        [DataMember]
        public string KW {
            get { return _KW; }
            set { _KW = value; }
        }

        [DataMember]
        public string Adres {
            get { return _adres; }
            set { _adres = value; }
        }

        [DataMember]
        public string NrArkusza {
            get { return _nrArkusza; }
            set { _nrArkusza = value; }
        }

        [DataMember]
        public string FunkcjaPodstawowa {
            get { return _funkcjaPodstawowa; }
            set { _funkcjaPodstawowa = value; }
        }

        [DataMember]
        public string FunkcjaDrugorzedna {
            get { return _funkcjaDrugorzedna; }
            set { _funkcjaDrugorzedna = value; }
        }

        [DataMember]
        public long? IloscLokali {
            get { return _iloscLokali; }
            set { _iloscLokali = value; }
        }

        [DataMember]
        public long? IloscKondygnacjiPodziemnych {
            get { return _iloscKondygnacjiPodziemnych; }
            set { _iloscKondygnacjiPodziemnych = value; }
        }

        [DataMember]
        public float? IloscKondygnacjiNadziemnych {
            get { return _iloscKondygnacjiNadziemnych; }
            set { _iloscKondygnacjiNadziemnych = value; }
        }

        [DataMember]
        public float? PowZabudowy {
            get { return _powZabudowy; }
            set { _powZabudowy = value; }
        }

        [DataMember]
        public float? PowUzytkowa {
            get { return _powUzytkowa; }
            set { _powUzytkowa = value; }
        }

        [DataMember]
        public string MaterialScianZew {
            get { return _materialScianZew; }
            set { _materialScianZew = value; }
        }

        [DataMember]
        public long? RokBudowy {
            get { return _rokBudowy; }
            set { _rokBudowy = value; }
        }

        [DataMember]
        public System.DateTime? DataOddaniaDoUzytku {
            get { return _dataOddaniaDoUzytku; }
            set { _dataOddaniaDoUzytku = value; }
        }

        [DataMember]
        public int? CzyRejestrZabytkow {
            get { return _czyRejestrZabytkow; }
            set { _czyRejestrZabytkow = value; }
        }

        [DataMember]
        public string RodzajPrawa {
            get { return _rodzajPrawa; }
            set { _rodzajPrawa = value; }
        }

        [DataMember]
        public string UdzialWPrawie {
            get { return _udzialWPrawie; }
            set { _udzialWPrawie = value; }
        }

        [DataMember]
        public string Uwaga {
            get { return _uwaga; }
            set { _uwaga = value; }
        }

        #endregion
    }
}
