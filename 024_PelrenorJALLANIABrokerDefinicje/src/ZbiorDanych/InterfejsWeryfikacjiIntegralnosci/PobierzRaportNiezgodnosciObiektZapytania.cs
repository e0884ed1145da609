using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    /// <summary>
    /// Paczka z danymi do zlecenia
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class PobierzRaportNiezgodnosciObiektZapytania
    {
        /// <summary>
        ///  Indentyfikator zlecenia, dla którego system zlecający ma otrzymać raport
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
    }
}
