using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja
{
    /// <summary>
    /// Informacje na temat zlecenia weryfikacji integralności zbioru danych
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacja")]
    public class PaczkaZlecenia
    {
        /// <summary>
        /// Plik ZIP z paczka XML lub JSON do sprawdzenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] PlikZip { get; set; }
    }
}
