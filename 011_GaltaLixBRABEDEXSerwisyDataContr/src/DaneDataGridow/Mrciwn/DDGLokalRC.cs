/*
 * Carries one grid row as a data contract derived from DDGObiektRC: nineteen properties over
 * private fields, plus the inherited IdObiektuRC, with no logic. It repeats most members of
 * DDGBudynekRC, including NrEwidencyjnyBudynku, and adds NrEwidencyjnylokalu. Both numbers are
 * independent nullable values that nothing here relates to each other.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGLokalRC : DDGObiektRC
    {
        #region // ---------------- Fields ----------------
        private string _nazwaGminy;
        private string _nazwaObrebu;
        private string _nrDzialki;
        private long? _nrEwidencyjnyBudynku;
        private long? _nrEwidencyjnylokalu;
        private string _KW;
        private string _adres;
        private string _nrArkusza;
        private string _funkcjaPodstawowa;
        private string _funkcjaDrugorzedna;
        /// <summary>
        /// Like the floor counts in DDGBudynekRC, this is a float?, so it can hold a fractional
        /// value, and null means none was given.
        /// </summary>
        private float? _kondygnacja;
        private long? _iloscIzb;
        private float? _powUzytkowa;
        /// <summary>
        /// The count and the area of the related rooms are separate values, and nothing ties one to
        /// the other. A row may therefore carry an area with a null or zero count, or the reverse.
        /// </summary>
        private long? _liczbaPomieszczenPrzynaleznych;
        /// <summary>
        /// This field backs PowPomieszczenPrzynaleznych. DataMember sits on the property, so the
        /// field's own name never reaches the wire.
        /// </summary>
        private float? powPomieszczenPrzynaleznych;
        private string _rodzajPrawa;
        private System.DateTime? _dataOddaniaDoUzytku;
        private string _udzialWPrawie;
        private string _uwaga;

        #endregion

        #region // ---------------- Properties -------------
        [DataMember]
        public string NazwaGminy
        {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }

        [DataMember]
        public string NazwaObrebu
        {
            get { return _nazwaObrebu; }
            set { _nazwaObrebu = value; }
        }

        [DataMember]
        public string NrDzialki
        {
            get { return _nrDzialki; }
            set { _nrDzialki = value; }
        }

        [DataMember]
        public long? NrEwidencyjnyBudynku
        {
            get { return _nrEwidencyjnyBudynku; }
            set { _nrEwidencyjnyBudynku = value; }
        }

        /// <summary>
        /// This is a nullable long like the building number above, so 0 and null stay distinct.
        /// </summary>
        [DataMember]
        public long? NrEwidencyjnylokalu
        {
            get { return _nrEwidencyjnylokalu; }
            set { _nrEwidencyjnylokalu = value; }
        }

        [DataMember]
        public string KW
        {
            get { return _KW; }
            set { _KW = value; }
        }

        [DataMember]
        public string Adres
        {
            get { return _adres; }
            set { _adres = value; }
        }

        [DataMember]
        public string NrArkusza
        {
            get { return _nrArkusza; }
            set { _nrArkusza = value; }
        }

        [DataMember]
        public string FunkcjaPodstawowa
        {
            get { return _funkcjaPodstawowa; }
            set { _funkcjaPodstawowa = value; }
        }

        [DataMember]
        public string FunkcjaDrugorzedna
        {
            get { return _funkcjaDrugorzedna; }
            set { _funkcjaDrugorzedna = value; }
        }

        [DataMember]
        public float? Kondygnacja
        {
            get { return _kondygnacja; }
            set { _kondygnacja = value; }
        }

        [DataMember]
        public long? IloscIzb
        {
            get { return _iloscIzb; }
            set { _iloscIzb = value; }
        }

        [DataMember]
        public float? PowUzytkowa
        {
            get { return _powUzytkowa; }
            set { _powUzytkowa = value; }
        }

        [DataMember]
        public long? LiczbaPomieszczenPrzynaleznych
        {
            get { return _liczbaPomieszczenPrzynaleznych; }
            set { _liczbaPomieszczenPrzynaleznych = value; }
        }

        [DataMember]
        public float? PowPomieszczenPrzynaleznych
        {
            get { return powPomieszczenPrzynaleznych; }
            set { powPomieszczenPrzynaleznych = value; }
        }

        /// <summary>
        /// Fields and properties are declared in a different order here. Neither order matters on
        /// the wire, because without Order the serializer writes members alphabetically.
        /// </summary>
        [DataMember]
        public System.DateTime? DataOddaniaDoUzytku
        {
            get { return _dataOddaniaDoUzytku; }
            set { _dataOddaniaDoUzytku = value; }
        }

        [DataMember]
        public string RodzajPrawa
        {
            get { return _rodzajPrawa; }
            set { _rodzajPrawa = value; }
        }

        [DataMember]
        public string UdzialWPrawie
        {
            get { return _udzialWPrawie; }
            set { _udzialWPrawie = value; }
        }

        [DataMember]
        public string Uwaga
        {
            get { return _uwaga; }
            set { _uwaga = value; }
        }

        #endregion
    }
}
