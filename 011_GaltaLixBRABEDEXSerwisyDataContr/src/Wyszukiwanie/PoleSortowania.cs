/*
 * A serializable choice of sort field, and any new member also needs EnumMember to serialize.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum PoleSortowania
  {
    [EnumMember]
    Nazwa,
    [EnumMember]
    TERYT,
    [EnumMember]
    Kod
  }
}
