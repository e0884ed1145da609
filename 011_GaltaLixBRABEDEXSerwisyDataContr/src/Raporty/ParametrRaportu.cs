/*
 * ParametrRaportu is a flat parameter record outside the ParametrBase hierarchy. It holds an Id,
 * an ETypParametruRaportu tag, a name and a value kept as a string.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ParametrRaportu
    {
        private long _id;
        [DataMember]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        private ETypParametruRaportu _typ;
        [DataMember]
        public ETypParametruRaportu Typ
        {
            get { return _typ; }
            set { _typ = value; }
        }

        private string _nazwa;
        [DataMember]
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        private string _wartosc;
        [DataMember]
        public string Wartosc
        {
            get { return _wartosc; }
            set { _wartosc = value; }
        }

        /// <summary>
        /// New instances start editable; on deserialization the initializer does not run and the
        /// value comes from the message.
        /// </summary>
        private bool _edytowalny = true;

        [DataMember]
        public bool Edytowalny {
            get { return _edytowalny; }
            set { _edytowalny = value; }
        }

    }
}
