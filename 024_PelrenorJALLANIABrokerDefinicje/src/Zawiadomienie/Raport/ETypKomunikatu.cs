using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport
{
    /// <summary>
    /// Numbered from 1, so an unset value, 0, names no member. Only Krytyczny is described as
    /// blocking further processing.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.raport")]
    public enum ETypKomunikatu
    {
        /// <summary>
        /// Krytyczny błąd uniemożliwiający dalsze przetwarzanie zawiadomienia
        /// </summary>
        [EnumMember]
        Krytyczny = 1,

        /// <summary>
        /// Niekrytyczny błąd, w szczególności kwalifikowany w systemie odbierającym
        /// jako błąd transakcyjny powodujący wygenerowanie danych uzupełniających (informacji zwrotnej)
        /// </summary>
        [EnumMember]
        Niekrytyczny = 2,

        /// <summary>
        /// Ostrzeżenie, które nie powoduje blokady dalszego przetwarzania zawiadomienia
        /// </summary>
        [EnumMember]
        Ostrzezenie = 3,
    }
}
