using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    /// <summary>
    /// Paczka z danymi do zlecenia
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania
    {
        /// <summary>
        ///  Typ zbioru danych od weryfikacji
        /// </summary>
        [DataMember(IsRequired = true)]
        public ETypZbioruDanych TypZbioruDanych { get; set; }

        /// <summary>
        ///  Paczka zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public PaczkaZlecenia PaczkaZlecenia { get; set; }

        /// <summary>
        /// Nazwa zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public string NazwaZlecenia { get; set; }

    }
}
