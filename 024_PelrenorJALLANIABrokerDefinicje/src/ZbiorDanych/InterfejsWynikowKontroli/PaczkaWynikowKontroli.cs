using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli
{
    /// <summary>
    /// Paczka z wynikami kontroli
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.wynikikontroli")]
    public class PaczkaWynikowKontroli
    {
        /// <summary>
        /// Plik ZIP z paczka XML lub JSON do rejestracji wyników kontroli
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] PlikZip { get; set; }
    }
}
