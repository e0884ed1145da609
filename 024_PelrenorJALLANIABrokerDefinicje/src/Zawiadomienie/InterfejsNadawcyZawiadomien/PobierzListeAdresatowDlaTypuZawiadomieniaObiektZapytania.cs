/*
 * Request naming the notification type whose allowed addressees are wanted; its contract namespace
 * omits the nadawca segment that the matching response uses.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public class PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania
    {
        [DataMember(IsRequired = true)]
        public ETypZawiadomienia TypZawiadomienia { get; set; }
    }
}
