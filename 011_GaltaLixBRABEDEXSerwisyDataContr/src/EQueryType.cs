/*
 * Query kinds are numbered from 1, so default(EQueryType), which is 0, matches no member.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj zapytania wyszukiwania: atrybutowe, przestrzenne, SQL.
    /// </summary>
    [DataContract]
    public enum EQueryType
    {
        [EnumMember]
        EQTAttribute = 1,
        [EnumMember]
        EQTSpatial = 2,
        [EnumMember]
        EQTSql = 3,
        [EnumMember]
        EQTComplex = 4,
        [EnumMember]
        EQTObjectList = 5,
    }
}
