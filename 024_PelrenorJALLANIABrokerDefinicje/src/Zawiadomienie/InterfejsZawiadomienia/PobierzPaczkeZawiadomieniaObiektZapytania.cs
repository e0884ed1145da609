/*
 * Request for a notification's ZIP package, naming it by identifier; the response echoes that
 * identifier next to the package bytes.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    [KnownType(typeof(IdentyfikatorZawiadomienia))]
    public class PobierzPaczkeZawiadomieniaObiektZapytania
    {
        /// <summary>
        ///  Identyfikator zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }
    }
}
