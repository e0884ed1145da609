/*
 * Request to register a notification whose content is referenced by a UNC path rather than sent in
 * the message. Unlike the inline and remote variants, it names the sender system explicitly as
 * well as the addressee, and every member is required.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]
    public class RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania
    {
        [DataMember(IsRequired = true)]
        public string TytulZawiadomienia { get; set; }
        [DataMember(IsRequired = true)]
        public ETypZawiadomienia TypZawiadomienia { get; set; }
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemuNadawcy { get; set; }
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemuAdresata { get; set; }
        [DataMember(IsRequired = true)]
        public string SciezkaUncZawiadomienia { get; set; }
    }
}
