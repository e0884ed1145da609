/*
 * Request to return a notification to its sender, naming the notification and carrying a
 * nonconformity report.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.adresat")]
    public class ZwrocZawiadomienieDoNadawcyObiektZapytania
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }

        /// <summary>
        /// Required, so a message that omits the report fails deserialization.
        /// </summary>
        [DataMember(IsRequired = true)]
        public RaportNiezgodnosci RaportNiezgodnosci { get; set; }
    }
}
