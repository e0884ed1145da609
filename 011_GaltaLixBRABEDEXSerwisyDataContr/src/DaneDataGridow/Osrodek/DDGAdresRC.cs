/*
 * Carries one address (postal code, post office, locality, street, house and unit numbers, and the
 * names of country, province, district and municipality) plus an object id and a nullable int
 * flag, as a WCF data contract. Each property is a plain pass-through to its private field, with
 * no validation, trimming or defaults, so whatever a caller or the deserializer sets is what is
 * read back. Only the twelve properties marked DataMember go on the wire. The backing fields are
 * reached only through the accessors.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    [DataContract]
    public class DDGAdresRC
    {
        /// <summary>
        /// Nullable, so a missing id stays null rather than becoming 0; nothing here checks that it
        /// is positive.
        /// </summary>
        private long? _idObiektu;
        /// <summary>
        /// Held as int? rather than bool, so any integer or null is kept as received; this class
        /// gives no meaning to values other than the raw number.
        /// </summary>
        private int? _czyAdresGlowny;
        private string _kodPocztowy;
        private string _poczta;
        private string _nazwaMiejscowosci;
        private string _nazwaUlicy;
        private string _nrDomu;
        private string _nrLokalu;
        private string _nazwaKraju;
        private string _nazwaWojewodztwa;
        private string _nazwaPowiatu;
        private string _nazwaGminy;
       
        #region Właściwości

        /// <summary>
        /// The DataMember attribute sits on the property, so the serializer reads and writes
        /// through these accessors, not the field directly.
        /// </summary>
        [DataMember]
        public long? IdObiektu
        {
            get { return this._idObiektu; }
            set { _idObiektu = value; }
        }

        /// <summary>
        /// No range check: for example 2 or -1 is stored and returned unchanged.
        /// </summary>
        [DataMember]
        public int? CzyAdresGlowny
        {
            get { return _czyAdresGlowny; }
            set { _czyAdresGlowny = value; }
        }

        [DataMember]
        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set { _kodPocztowy = value; }
        }

        [DataMember]
        public string Poczta
        {
            get { return _poczta; }
            set { _poczta = value; }
        }

        [DataMember]
        public string NazwaMiejscowosci
        {
            get { return _nazwaMiejscowosci; }
            set { _nazwaMiejscowosci = value; }
        }

        [DataMember]
        public string NazwaUlicy
        {
            get { return _nazwaUlicy; }
            set { _nazwaUlicy = value; }
        }

        [DataMember]
        public string NrDomu
        {
            get { return _nrDomu; }
            set { _nrDomu = value; }
        }

        [DataMember]
        public string NrLokalu
        {
            get { return _nrLokalu; }
            set { _nrLokalu = value; }
        }

        [DataMember]
        public string NazwaKraju
        {
            get { return _nazwaKraju; }
            set { _nazwaKraju = value; }
        }

        [DataMember]
        public string NazwaWojewodztwa
        {
            get { return _nazwaWojewodztwa; }
            set { _nazwaWojewodztwa = value; }
        }

        [DataMember]
        public string NazwaPowiatu
        {
            get { return _nazwaPowiatu; }
            set { _nazwaPowiatu = value; }
        }

        [DataMember]
        public string NazwaGminy
        {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }

        #endregion //Właściwości
    }
}
