/*
 * Wraps the system identifier string of registered control results, which the registration
 * response returns to the caller.
 */
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli
{
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.wynikikontroli")]
    public class IdentyfikatorWynikuKontroli
    {
        [DataMember(IsRequired = true)]
        public string IdentyfikatorSystemowyWynikuKontroli { get; set; }
    }
}
