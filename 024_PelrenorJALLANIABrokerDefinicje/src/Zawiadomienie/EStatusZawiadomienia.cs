using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie
{
    /// <summary>
    /// Sent by member name; an unset field holds 0, which names no member and cannot be serialized.
    /// Odrzucone (4) and ZwroconeDoNadawcy (5) are separate outcomes: rejection by the broker side
    /// versus refusal by the recipient.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public enum EStatusZawiadomienia
    {
        /// <summary>
        /// Zawiadomienie jest przyjęte przez Broker Zawiadomień
        /// </summary>
        [EnumMember]
        PrzyjeteDoObslugi = 1,

        /// <summary>
        /// Zawiadomienie jest skutecznie zweryfikowane składniowo
        /// </summary>
        [EnumMember]
        ZweryfikowaneSkladniowo = 2,

        /// <summary>
        /// Zawiadomienie zostało przekazane do Adresata
        /// </summary>
        [EnumMember]
        PrzekazaneDoAdresata = 3,

        /// <summary>
        /// Zawiadomienie zostało odrzucone (wskutek błędu systemowego, braku skutecznego zarejestrowania adresata)
        /// </summary>
        [EnumMember]
        Odrzucone = 4,

        /// <summary>
        /// Zawiadomienie zostało zwrócone do Nadawcy, ponieważ odmówiono jego przyjęcia przez Adresata
        /// </summary>
        [EnumMember]
        ZwroconeDoNadawcy = 5,

        /// <summary>
        /// Zawiadomienie zostało przyjęte przez Adresata
        /// </summary>
        [EnumMember]
        PrzyjetePrzezAdresata = 6,

        /// <summary>
        /// Zawiadomienie zostało zatwierdzone przez Adresata (zawiadomienie odebrane)
        /// </summary>
        [EnumMember]
        Zatwierdzone = 7,

        /// <summary>
        /// Zawiadomienie zostało wstrzymane w systemie Adresata
        /// </summary>
        [EnumMember]
        Wstrzymane = 8,
    }
}
