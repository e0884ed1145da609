using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    /// <summary>
    /// Zapytanie o obiekty z zadanej listy.
    /// </summary>
    [DataContract]
    public class DCObjectListQuery : DCQueryBase
    {
        /// <summary>
        /// Fixed to its type; the setter exists only for serialization and ignores the value.
        /// </summary>
        public override EQueryType QueryType
        {
            get { return EQueryType.EQTObjectList; }
            set { }
        }
    }
}
