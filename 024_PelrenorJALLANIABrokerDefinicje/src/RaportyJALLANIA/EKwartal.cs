/*
 * Quarters numbered 1 to 4 for the report contract, sent by member name; 0, the default of an
 * unset field, matches no member.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.raporty")]
    public enum EKwartal
    {
        [EnumMember]
        KwartalI = 1,
        [EnumMember]
        KwartalII = 2,
        [EnumMember]
        KwartalIII = 3,
        [EnumMember]
        KwartalIV = 4,
    }
}
