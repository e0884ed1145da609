using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    /// <summary>
    /// Answer carrying a discrepancy report. The order identifier is sent alongside so the caller
    /// can match the report to its order. Both members are required, so a reply without a report
    /// fails to deserialize.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class PobierzRaportNiezgodnosciObiektOdpowiedzi
    {
        /// <summary>
        ///  Identyfikator zlecenia, konieczny aby określić, do którego zlecenia został przesłany raport
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }

        /// <summary>
        /// Raport zawierający listę niezgodności miedzy zbiorem danych od weryfikacji a statusem w systemie EGiB
        /// </summary>
        [DataMember(IsRequired = true)]
        public RaportNiezgodnosci RaportNiezgodnosci { get; set; }
    }
}
