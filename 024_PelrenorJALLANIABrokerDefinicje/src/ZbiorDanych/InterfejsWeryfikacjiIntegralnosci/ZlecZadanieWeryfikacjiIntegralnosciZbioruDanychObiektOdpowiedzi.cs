/*
 * Response to a dataset integrity verification order, returning the order identifier that later
 * requests for the order's details or nonconformity report send back.
 */
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi
    {
        /// <summary>
        ///  Przekazuje systemowi wywoującemu identyfikator zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
    }
}
