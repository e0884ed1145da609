/*
 * Response that delivers a notification's package: the notification identifier plus a
 * PaczkaZawiadomienia, whose only member is a ZIP file held as a byte array.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia
{
    /// <summary>
    /// The byte array travels as base64 text, so the ZIP takes about a third more space in the
    /// message.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    [KnownType(typeof(PaczkaZawiadomienia))]
    public class PobierzPaczkeZawiadomieniaObiektOdpowiedzi
    {
        /// <summary>
        ///  Identyfikator zawiadomienia
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }

        /// <summary>
        /// Zawiadomienie
        /// </summary>
        [DataMember(IsRequired = true)]
        public PaczkaZawiadomienia PaczkaZawiadomienia { get; set; }
    }
}
