using System.Runtime.Serialization;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci
{
    /// <summary>
    /// Paczka z identyfikatorem zlecenia wykonania operacji 'Weryfikacja integralności zbioru danych'
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci")]
    public class PobierzInformacjeOZleceniuObiektZapytania
    {
        /// <summary>
        /// Identyfikator zlecenia (odebranego wcześniej przez  metode systemu zgłaszającego zlecenie)
        /// </summary>
        [DataMember(IsRequired = true)]
        public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
    }
}
