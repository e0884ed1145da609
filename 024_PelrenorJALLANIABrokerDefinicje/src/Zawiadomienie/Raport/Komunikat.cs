using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport
{
    /// <summary>
    /// Komunikat zawierający informację o statusie obsługi zawiadomienia
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.raport")]
    public class Komunikat
    {
        /// <summary>
        /// Kod komunikatu
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Kod { get; set; }

        /// <summary>
        /// Treść komunikatu
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Tresc { get; set; }

        /// <summary>
        /// Typ komunikatu
        /// </summary>
        [DataMember(IsRequired = true)]
        public ETypKomunikatu TypKomunikatu { get; set; }



        /// <summary>
        /// Konwertuje kod liczbowy na format stringowy używany w procesie serializacji do Json'a
        /// </summary>
        /// <param name="kodKomunikatu"></param>
        /// <returns></returns>
        public static string KonwertujKodKomunikatu(EKodKomunikatu kodKomunikatu)
        {
            // "###" only prints the digits that are present, with no zero padding. For example, 7
            // gives "7", 123 gives "123" and 1234 gives "1234". A value of 0 gives an empty
            // string.
            return ((int)kodKomunikatu).ToString("###");
        }

    }
}
