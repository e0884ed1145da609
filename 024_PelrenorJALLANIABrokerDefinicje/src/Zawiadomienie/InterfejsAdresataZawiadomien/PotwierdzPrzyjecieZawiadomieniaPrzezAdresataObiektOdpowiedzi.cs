/*
 * Response to an addressee's confirmation, echoing back the identifier of the confirmed
 * notification.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien
{
    /// <summary>
    /// Uses the addressee namespace, the same as the matching request type.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.adresat")]
    public class PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }
    }
}
