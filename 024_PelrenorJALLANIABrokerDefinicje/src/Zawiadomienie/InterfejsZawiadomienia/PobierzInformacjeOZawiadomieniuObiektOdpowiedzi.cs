/*
 * Response describing one notification: its identifier, its status and type as enum values, and
 * the identifiers of the sending and receiving systems. Systems appear only as
 * IdentyfikatorSystemu references, not as full ZarejestrowanySystem records. A caller who needs a
 * system's name or type must look it up separately, for example through the system information
 * request.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia
{
    /// <summary>
    /// All five members are required, so a response that lacks either system identifier fails
    /// deserialization.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public class PobierzInformacjeOZawiadomieniuObiektOdpowiedzi
    {
        /// <summary>
        /// Identyfikator zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }

        /// <summary>
        /// Status zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public EStatusZawiadomienia StatusZawiadomienia { get; set; }

        /// <summary>
        /// Typ zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public ETypZawiadomienia TypZawiadomienia { get; set; }

        /// <summary>
        /// Identyfikator systemu nadawcy
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemuNadawcy { get; set; }

        /// <summary>
        /// Identyfikator systemu adresata
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorSystemu IdentyfikatorSystemuAdresata { get; set; }
    }
}
