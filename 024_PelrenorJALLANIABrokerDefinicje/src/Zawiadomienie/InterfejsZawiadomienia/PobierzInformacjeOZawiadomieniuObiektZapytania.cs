/*
 * Request for a notification's details, naming it by identifier; the matching response returns its
 * status, its type and both system identifiers.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public class PobierzInformacjeOZawiadomieniuObiektZapytania
    {
        /// <summary>
        ///  Identyfikator zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }
    }
}
