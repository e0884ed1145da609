/*
 * Klauzula holds one clause: an optional Id, a name, and its text as an array of lines.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Klauzula
    {
        private long? _id;
        [DataMember]
        public long? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string[] _wierszeKlauzuli;

        /// <summary>
        /// ParametrKlauzula joins these lines with Environment.NewLine when it builds the report
        /// value.
        /// </summary>
        [DataMember]
        public string[] WierszeKlauzuli
        {
            get { return _wierszeKlauzuli; }
            set { _wierszeKlauzuli = value; }
        }

        private string _nazwaKlauzuli;

        [DataMember]
        public string NazwaKlauzuli
        {
            get { return _nazwaKlauzuli; }
            set { _nazwaKlauzuli = value; }
        }
    }
}
