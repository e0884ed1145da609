/*
 * Carries four members as a data contract, with no logic. DataWygenerowania is a string, not a
 * DateTime, so no date format is applied or checked, and the text arrives as the sender wrote it.
 * Identyfikator is nullable, so null is distinct from 0.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne
{
    [DataContract]
    public class DDGPlikRaportu
    {
        #region // ----------------- Fields --------------------

        private long? _identyfikator;
        private string _plik;
        private string _dataWygenerowania;
        private string _pelnaNazwaPliku;

        #endregion

        #region // ------------------ Properties ------------------

        [DataMember]
        public long? Identyfikator
        {
            get { return _identyfikator; }
            set { _identyfikator = value; }
        }

        [DataMember]
        public string Plik
        {
            get { return _plik; }
            set { _plik = value; }
        }

        [DataMember]
        public string DataWygenerowania
        {
            get { return _dataWygenerowania; }
            set { _dataWygenerowania = value; }
        }

        /// <summary>
        /// Plik and PelnaNazwaPliku are independent strings, and nothing keeps one consistent with
        /// the other.
        /// </summary>
        [DataMember]
        public string PelnaNazwaPliku
        {
            get { return _pelnaNazwaPliku; }
            set { _pelnaNazwaPliku = value; }
        }

        #endregion
    }
}
