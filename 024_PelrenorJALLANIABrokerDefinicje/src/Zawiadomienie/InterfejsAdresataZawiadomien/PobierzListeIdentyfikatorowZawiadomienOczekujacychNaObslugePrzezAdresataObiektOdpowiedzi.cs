/*
 * Response carrying the identifiers of the notifications that await handling by the addressee, as
 * a required array.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien
{
   /// <summary>
   /// IsRequired only demands that the element be present when deserializing, so an empty array
   /// still satisfies it.
   /// </summary>
   [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.adresat")]
    public class PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi
    {
        /// <summary>
        ///  Lista identyfikatorow zawiadmien oczekujacych na obsluge przez adresata
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia[] ListaIdentyfikatorowZawiadomien { get; set; }

    }
}
