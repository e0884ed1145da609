/*
 * Carries a grid row of four members as a data contract, with no base class and no logic.
 * Identyfikator is text rather than a number. Wartosc is a whole-number long?, so it cannot carry
 * a fractional value, and null stands for no value.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGNieruchomosc
    {
        #region // ------------------- Fields --------------------

        private string _identyfikator;
        private string _typObiektu;
        private string _KW;
        private long? _wartosc;

        #endregion

        #region // --------------------- Properties -----------------

        [DataMember]
        public string Identyfikator
        {
            get { return _identyfikator; }
            set { _identyfikator = value; }
        }

        [DataMember]
        public string TypObiektu
        {
            get { return _typObiektu; }
            set { _typObiektu = value; }
        }

        [DataMember]
        public string KW
        {
            get { return _KW; }
            set { _KW = value; }
        }

        [DataMember]
        public long? Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        #endregion
    }
}
