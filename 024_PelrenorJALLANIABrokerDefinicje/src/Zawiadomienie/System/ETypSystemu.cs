using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System
{
    /// <summary>
    /// The enclosing namespace ends in System, so inside
    /// Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie and its children a bare System.X resolves here
    /// first; write global::System there. Names such as Not and Us also form ETypZawiadomienia
    /// members like Not2Us, but the numbers differ, so never convert between the two by value.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.system")]
    public enum ETypSystemu
    {
        /// <summary>
        /// Zintegrowany System Informacji o Nieruchomościach
        /// </summary>
        [EnumMember]
        Jallania = 1,

        /// <summary>
        /// Ewidencja Gruntów i Budynków
        /// </summary>
        [EnumMember]
        Egib = 2,

        [EnumMember]
        Nkw = 3,

        [EnumMember]
        Ksep = 4,

        [EnumMember]
        Op = 5,

        /// <summary>
        /// Państwowy Rejestr Granic
        /// </summary>
        [EnumMember]
        Prg = 6,

        [EnumMember]
        Wkw = 7,

        [EnumMember]
        Srp = 8,

        /// <summary>
        /// System Identyfikacji Miejscowości oraz Jej Części i Identyfikacji Ulic
        /// </summary>
        [EnumMember]
        Teryt = 9,

        [EnumMember]
        Regon = 10,

        /// <summary>
        /// System elektronicznej skrzynki podawczej
        /// </summary>
        [EnumMember]
        EPuap = 11,

        /// <summary>
        /// Ewidencja Miejscowości, Ulic i Adresów
        /// </summary>
        [EnumMember]
        Emuia = 12,

        [EnumMember]
        Crfop = 13,

        [EnumMember]
        Cbdoz = 14,

        /// <summary>
        /// System Urzędu Skarbowego
        /// </summary>
        [EnumMember]
        Us = 15,

        /// <summary>
        /// System Notariuszy
        /// </summary>
        [EnumMember]
        Not = 16,
    }
}
