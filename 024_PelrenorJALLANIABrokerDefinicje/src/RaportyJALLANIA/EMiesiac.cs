/*
 * Calendar months numbered 1 to 12, so each value equals the month's usual number, e.g. Marzec is
 * 3 and Grudzien is 12. Members travel by name, since EnumMember sets no Value, and 0 matches no
 * month.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.raporty")]
    public enum EMiesiac
    {
        [EnumMember]
        Styczen = 1,
        [EnumMember]
        Luty = 2,
        [EnumMember]
        Marzec = 3,
        [EnumMember]
        Kwiecien = 4,
        [EnumMember]
        Maj = 5,
        [EnumMember]
        Czerwiec = 6,
        [EnumMember]
        Lipiec = 7,
        [EnumMember]
        Sierpien = 8,
        [EnumMember]
        Wrzesien = 9,
        [EnumMember]
        Pazdziernik = 10,
        [EnumMember]
        Listopad = 11,
        [EnumMember]
        Grudzien = 12,
    }
}
