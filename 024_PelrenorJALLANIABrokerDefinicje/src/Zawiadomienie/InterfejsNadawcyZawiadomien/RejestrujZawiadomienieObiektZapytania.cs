/*
 * Request to register a notification sent inline, made of a title, a type, an addressee system and
 * the notification package itself, all of them required contract members. Unlike the local and
 * remote variants, the content travels inside the message rather than as a path.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.nadawca")]

    public class RejestrujZawiadomienieObiektZapytania
    {
        [DataMember(IsRequired = true)]
        public string TytulZawiadomienia { get; set; }
        [DataMember(IsRequired = true)]
        public ETypZawiadomienia TypZawiadomienia { get; set; }
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemuAdresata { get; set; }
        [DataMember(IsRequired = true)]
        public PaczkaZawiadomienia PaczkaZawiadomienia { get; set; }
    }
}
