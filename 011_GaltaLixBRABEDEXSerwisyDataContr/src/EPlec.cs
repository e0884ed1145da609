using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Płeć osoby fizycznej (w bazie: 1 - kobieta, 2 - mężczyzna).
    /// </summary>
    [DataContract]
    public enum EPlec
    {
        [EnumMember]
        Mezcyzna = 2,
    }
}
