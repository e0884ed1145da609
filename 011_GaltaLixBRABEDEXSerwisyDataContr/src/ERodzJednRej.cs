using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj jednostki rejestrowej: gruntów, budynków, lokali (litera G, B, L w jej oznaczeniu).
    /// </summary>
    [DataContract]
    public enum ERodzJednRej
    {
        [EnumMember]
        Gruntow = 1,
        [EnumMember]
        Budynkow = 2,
        [EnumMember]
        Lokali = 3,
    }
}
