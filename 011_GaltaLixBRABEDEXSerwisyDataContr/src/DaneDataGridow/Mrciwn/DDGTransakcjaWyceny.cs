/*
 * Carries one grid row of twelve members as a data contract, with no logic. It does not derive
 * from DDGObiektRC but declares its own IdObiektuRC with the same name and type. Code handling
 * both can therefore read the identifier by one name, although the classes share no type. Every
 * member is a string or a nullable value, so a new instance sends all of them as null until set.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGTransakcjaWyceny
    {
        #region // ------------------- Fields -------------------

        private long? _idObiektuRC;
        private string _identyfikator;
        /// <summary>
        /// The date is nullable, so a row without a date is allowed.
        /// </summary>
        private System.DateTime? _dataTranskacji;
        private string _nrPrzetargu;
        private string _formaObrotu;
        private string _stronaSprzedajaca;
        private string _stronaKupujaca;
        /// <summary>
        /// As in DDGNieruchomosc, this is a whole-number long?, so the value has no fractional
        /// part.
        /// </summary>
        private long? _wartosc;
        /// <summary>
        /// This nullable int is carried as is; the class gives no meaning to particular values.
        /// </summary>
        private int? _rodzajZapisu;
        private string _celWyceny;
        /// <summary>
        /// The last two members are strings, so any text format passes through unchecked.
        /// </summary>
        private string _nrZmianyEgbil;
        private string _nrDziennikaZgloszenEgbil;

        #endregion

        #region // ------------------ Properties ---------------------

        [DataMember]
        public long? IdObiektuRC
        {
            get { return _idObiektuRC; }
            set { _idObiektuRC = value; }
        }

        [DataMember]
        public string Identyfikator
        {
            get { return _identyfikator; }
            set { _identyfikator = value; }
        }

        [DataMember]
        public System.DateTime? DataTranskacji
        {
            get { return _dataTranskacji; }
            set { _dataTranskacji = value; }
        }

        [DataMember]
        public string NrPrzetargu
        {
            get { return _nrPrzetargu; }
            set { _nrPrzetargu = value; }
        }

        [DataMember]
        public string FormaObrotu
        {
            get { return _formaObrotu; }
            set { _formaObrotu = value; }
        }

        [DataMember]
        public string StronaSprzedajaca
        {
            get { return _stronaSprzedajaca; }
            set { _stronaSprzedajaca = value; }
        }

        [DataMember]
        public string StronaKupujaca
        {
            get { return _stronaKupujaca; }
            set { _stronaKupujaca = value; }
        }

        [DataMember]
        public long? Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        [DataMember]
        public int? RodzajZapisu
        {
            get { return _rodzajZapisu; }
            set { _rodzajZapisu = value; }
        }

        [DataMember]
        public string CelWyceny
        {
            get { return _celWyceny; }
            set { _celWyceny = value; }
        }

        [DataMember]
        public string NrZmianyEgbil
        {
            get { return _nrZmianyEgbil; }
            set { _nrZmianyEgbil = value; }
        }

        [DataMember]
        public string NrDziennikaZgloszenEgbil
        {
            get { return _nrDziennikaZgloszenEgbil; }
            set { _nrDziennikaZgloszenEgbil = value; }
        }

        #endregion
    }
}
