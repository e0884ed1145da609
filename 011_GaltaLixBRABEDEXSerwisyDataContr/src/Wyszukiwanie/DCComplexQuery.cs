using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    /// <summary>
    /// Zapytanie złożone z innych zapytań.
    /// </summary>
    [DataContract]
    public class DCComplexQuery : DCQueryBase
    {
        /// <summary>
        /// Fixed to its type; the setter exists only for serialization and ignores the value.
        /// </summary>
        public override EQueryType QueryType
        {
            get { return EQueryType.EQTComplex; }
            set { }
        }
    }
}
