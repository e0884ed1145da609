/*
 * Wraps a notification's system identifier string as a required data-contract element that the
 * request and response types reuse.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public class IdentyfikatorZawiadomienia
    {
        /// <summary>
        ///  Identyfikator systemowy zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public string IdentyfikatorSystemowyZawiadomienia { get; set; }
    }
}
