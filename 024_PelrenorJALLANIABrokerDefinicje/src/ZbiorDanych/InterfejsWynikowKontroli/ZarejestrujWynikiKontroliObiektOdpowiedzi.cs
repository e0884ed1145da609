/*
 * Response to registering control results, returning only the assigned result identifier; the
 * request carried the ZIP package of results.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.wynikikontroli")]
    public class ZarejestrujWynikiKontroliObiektOdpowiedzi
    {
        /// <summary>
        /// Indentyfikator wyniku kontroli
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorWynikuKontroli IdentyfikatorWynikuKontroli { get; set; }
    }
}
