/*
 * Carries three members as a data contract, with no logic: a nullable long identifier and two
 * strings. Status is free text rather than an enum, so any value, including null or empty, passes
 * through, and any comparison on it is a text comparison.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne
{
    [DataContract]
    public class DDGZlecenie
    {
        #region // -------------- Fields -----------

        private long? _identyfikator;
        private string _status;
        private string _opis;

        #endregion

        #region // --------------- Properties --------------------

        [DataMember]
        public long? Identyfikator
        {
            get { return _identyfikator; }
            set { _identyfikator = value; }
        }

        [DataMember]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }

        #endregion
    }
}
