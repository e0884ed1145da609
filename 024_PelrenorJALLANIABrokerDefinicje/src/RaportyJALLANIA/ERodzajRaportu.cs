using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA
{
    /// <summary>
    /// Sent by member name, since EnumMember has no Value, so renaming a member breaks existing
    /// clients while renumbering leaves messages unchanged. Members 1 to 7 each match one Zlec
    /// operation in IRaportyJallania; 8 to 11 are monthly and quarterly pairs of the same two listings.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.raporty")]
    public enum ERodzajRaportu
    {
        /// <summary>
        /// Wypis z rejestru gruntów
        /// </summary>
        [EnumMember]
        WypisZRejestruGruntow = 1,

        /// <summary>
        /// Wypis z rejestru budynków
        /// </summary>
        [EnumMember]
        WypisZRejestruBudynkow = 2,

        /// <summary>
        /// Wypis z rejestru lokali
        /// </summary>
        [EnumMember]
        WypisZRejestruLokali = 3,

        /// <summary>
        /// Zbiorcza informacja o gruntach
        /// </summary>
        [EnumMember]
        ZbiorczaInformacjaOGruntach = 4,

        /// <summary>
        /// Zbiorcza informacja o budynkach
        /// </summary>
        [EnumMember]
        ZbiorczaInformacjaOBudynkach = 5,

        /// <summary>
        /// Zbiorcza informacja o lokalach
        /// </summary>
        [EnumMember]
        ZbiorczaInformacjaOLokalach = 6,

        /// <summary>
        /// Rozbieżności danych
        /// </summary>
        [EnumMember]
        RaportRozbieznosciDanych = 7,

        /// <summary>
        /// Miesięczny wykaz budynków przekazanych do użytkowania
        /// </summary>
        [EnumMember]
        RaportMiesiecznyWykazBudynkowPrzekazanychDoUzytku = 8,

        /// <summary>
        /// Miesięczny wykaz ubytków zasobów mieszkaniowych
        /// </summary>
        [EnumMember]
        RaportMiesiecznyWykazUbytkowZasobowMieszkaniowych = 9,

        /// <summary>
        /// Kwartalny wykaz budynków przekazanych do użytkowania
        /// </summary>
        [EnumMember]
        RaportKwartalnyWykazBudynkowPrzekazanychDoUzytku = 10,

        /// <summary>
        /// Kwartalny wykaz ubytków zasobów mieszkaniowych
        /// </summary>
        [EnumMember]
        RaportKwartalnyWykazUbytkowZasobowMieszkaniowych = 11,
    }
}
