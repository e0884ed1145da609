using System;
using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    /// <summary>
    /// Paczka zawiera informacje o zleceniach wykonania operacji 'Weryfikacja integralności zbioru danych' otrzymanych w zadanej przedziale czasowym w przeciągu ostatnich 90 dni.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class PobierzInformacjeOZleceniachObiektOdpowiedzi
    {
        /// <summary>
        ///  Lista zleceń wykonania operacji 'Weryfikacja integralności zbioru danych'
        /// </summary>
        [DataMember(IsRequired = true)]
        public Zlecenie[] ListaZlecen { get; set; }
    }

      /// <summary>
    /// Parametry umożliwiające określenie zakresu zleceń jakie mają być zwrócone
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class PobierzInformacjeOZleceniachObiektZapytania
    {
        /// <summary>
        /// Data początkowa wyszukiwania zleceń
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime DataOd { get; set; }

        /// <summary>
        /// Data końcowa wyszukiwania zleceń
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime DataDo { get; set; }
    }
}
