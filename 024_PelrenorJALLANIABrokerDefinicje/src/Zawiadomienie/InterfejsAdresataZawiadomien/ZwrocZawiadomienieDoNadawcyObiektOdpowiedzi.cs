/*
 * Response to returning a notification to its sender, carrying only the returned notification's
 * identifier.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.adresat")]
    public class ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }
    }
}
