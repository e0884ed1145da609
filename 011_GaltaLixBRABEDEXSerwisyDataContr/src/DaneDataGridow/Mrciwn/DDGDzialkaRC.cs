/*
 * Carries one grid row as a data contract derived from DDGObiektRC, which adds the inherited
 * IdObiektuRC to these fourteen members. Each property is a plain get/set over a private field
 * with no validation. Any string, including null or empty, and any nullable value passes through
 * as given. Several names, such as NazwaGminy, NrDzialki, KW and Adres, also appear in
 * DDGBudynekRC and DDGLokalRC.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGDzialkaRC : DDGObiektRC
    {
        #region // --------------- Fields -----------------

        private string _nazwaGminy;
        private string _nazwaObrebu;
        private string _nrArkusz;
        private string _nrDzialki;
        private string _KW;
        private string _adres;
        private string _funkcjaDominujaca;
        /// <summary>
        /// Unlike the float? areas in DDGBudynekRC and DDGLokalRC, this area is a whole-number
        /// long?, so it cannot carry a fractional part.
        /// </summary>
        private long? _powierzchniaEwidencyjna;
        private string _funkcjaWPlanieZagosPrzestrz;
        /// <summary>
        /// As in DDGBudynekRC, this is a nullable int, so null, 0 and other integers stay distinct
        /// on the wire.
        /// </summary>
        private int? _czyRejestrZabytkow;
        private string _rodzajPrawa;
        private string _udzialWPrawie;
        private System.DateTime? _dataWygasnieciaPrawa;
        private string _uwaga;

        #endregion

        #region // -------------------- Properties -----------------

        [DataMember]
        public string NazwaGminy {
            get { return _nazwaGminy; }
            set { _nazwaGminy = value; }
        }

        [DataMember]
        public string NazwaObrebu
        {
            get { return _nazwaObrebu; }
            set { _nazwaObrebu = value; }
        }

        /// <summary>
        /// This member is named NrArkusz here but NrArkusza in DDGBudynekRC and DDGLokalRC, so code
        /// that maps rows of several kinds must use the matching name for each class.
        /// </summary>
        [DataMember]
        public string NrArkusz
        {
            get { return _nrArkusz; }
            set { _nrArkusz = value; }
        }

        [DataMember]
        public string NrDzialki
        {
            get { return _nrDzialki; }
            set { _nrDzialki = value; }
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
        public string FunkcjaDominujaca
        {
            get { return _funkcjaDominujaca; }
            set { _funkcjaDominujaca = value; }
        }

        [DataMember]
        public long? PowierzchniaEwidencyjna
        {
            get { return _powierzchniaEwidencyjna; }
            set { _powierzchniaEwidencyjna = value; }
        }

        [DataMember]
        public string FunkcjaWPlanieZagosPrzestrz
        {
            get { return _funkcjaWPlanieZagosPrzestrz; }
            set { _funkcjaWPlanieZagosPrzestrz = value; }
        }

        [DataMember]
        public int? CzyRejestrZabytkow
        {
            get { return _czyRejestrZabytkow; }
            set { _czyRejestrZabytkow = value; }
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
        public System.DateTime? DataWygasnieciaPrawa
        {
            get { return _dataWygasnieciaPrawa; }
            set { _dataWygasnieciaPrawa = value; }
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
