using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli
{
    /// <summary>
    /// Zapytanie o zarejestrowanie wyników kontroli
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.wynikikontroli")]
    public class ZarejestrujWynikiKontroliObiektZapytania
    {
        /// <summary>
        /// Paczka z wynikami kontroli
        /// </summary>
        [DataMember(IsRequired = true)]
        public PaczkaWynikowKontroli PaczkaWynikowKontroli { get; set; }
    }
}
