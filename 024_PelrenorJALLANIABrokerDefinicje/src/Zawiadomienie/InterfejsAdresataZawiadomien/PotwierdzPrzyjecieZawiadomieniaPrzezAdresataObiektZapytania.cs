/*
 * Request that names a notification by its identifier and may attach a nonconformity report.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.adresat")]
    public class PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania
    {
        [DataMember(IsRequired = true)]
        public IdentyfikatorZawiadomienia IdentyfikatorZawiadomienia { get; set; }

        /// <summary>
        /// Optional here, unlike the return-to-sender request, where the report must be present.
        /// </summary>
        [DataMember(IsRequired = false)]
        public RaportNiezgodnosci RaportNiezgodnosci { get; set; }
    }
}
