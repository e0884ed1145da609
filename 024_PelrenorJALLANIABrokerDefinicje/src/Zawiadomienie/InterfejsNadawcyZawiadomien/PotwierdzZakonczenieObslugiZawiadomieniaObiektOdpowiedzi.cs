/*
 * Response to confirming that handling of a notification has finished, echoing its identifier,
 * whose type KnownType also registers with the serializer.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]

    [KnownType(typeof(IdentyfikatorZawiadomienia))]
    public class PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }
    }
}
