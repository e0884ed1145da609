/*
 * Abstract root of the object-selection contracts; the KnownType list lets the serializer handle
 * the three derived kinds where this base is declared, and ObjectSelectionType tells them apart.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow
{
    [DataContract]
    [KnownType(typeof(DCObjectSelectionQuery))]
    [KnownType(typeof(DCObjectSelectionIdentifierList))]
    [KnownType(typeof(DCObjectSelectionEntityIdentifier))]

    public abstract class DCObjectSelectionBase
    {
        [DataMember]
        public abstract EObjectSelectionMethod ObjectSelectionType { get; set; }
    }
}
