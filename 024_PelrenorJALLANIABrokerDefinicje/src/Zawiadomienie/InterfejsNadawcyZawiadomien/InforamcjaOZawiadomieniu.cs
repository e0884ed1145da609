/*
 * Pairs a notification identifier with the date and time of its status, under the sender
 * namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]
    public class InforamcjaOZawiadomieniu
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset status date serializes as DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime DataStatusu { get; set; }
    }
}
