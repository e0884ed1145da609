/*
 * Wraps an order's system identifier string; orders, verification responses and report and detail
 * requests all refer to an order through it.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacja")]
    public class IdentyfikatorZlecenia
    {
        /// <summary>
        ///  Identyfikator systemowy zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public string IdentyfikatorSystemowyZlecenia { get; set; }

    }
}
