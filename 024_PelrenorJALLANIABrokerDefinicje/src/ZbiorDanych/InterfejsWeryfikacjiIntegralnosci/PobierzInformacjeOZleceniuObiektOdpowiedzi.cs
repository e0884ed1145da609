using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;


namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    /// <summary>
    /// Paczka z informacja o zleceniu wykonania operacji 'Weryfikacja integralności zbioru danych'.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class PobierzInformacjeOZleceniuObiektOdpowiedzi
    {
        /// <summary>
        ///  Informacje na temat zlecenia weryfikacji integralności zbioru danych
        /// </summary>
        [DataMember(IsRequired = true)]
        public Zlecenie Zlecenie { get; set; }

    }
}
