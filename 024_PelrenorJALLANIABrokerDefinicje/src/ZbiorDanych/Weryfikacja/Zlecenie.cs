using System;
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja
{
    /// <summary>
    /// Informacje na temat zlecenia weryfikacji integralności zbioru danych
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacja")]
    public class Zlecenie
    {
        /// <summary>
        /// Identyfikator zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }

        /// <summary>
        /// Nazwa zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public string NazwaZlecenia { get; set; }

        /// <summary>
        /// Typ zbioru danych
        /// </summary>
        [DataMember(IsRequired = true)]
        public ETypZbioruDanych TypZbioruDanych { get; set; }

        /// <summary>
        /// Data zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime DataZlecenia { get; set; }

        /// <summary>
        /// Status zlecenia
        /// </summary>
        [DataMember(IsRequired = true)]
        public EStatusZlecenia StatusZlecenia { get; set; }

        /// <summary>
        /// Data nadania statusu
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime DataNadaniaStatusu { get; set; }
    }
}
