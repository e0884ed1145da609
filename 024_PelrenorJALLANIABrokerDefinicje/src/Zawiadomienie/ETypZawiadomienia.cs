using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie
{
    /// <summary>
    /// Member names read as source system, the digit 2, then target system, as in Egib2Nkw, from
    /// EGiB to NKW. Several sources have more than one target, e.g. Egib2Nkw, Egib2Op and
    /// Egib2Jallania, so match the whole member rather than its prefix. Values run 1 to 32 without
    /// gaps, and members travel by name, so a rename breaks clients.
    /// </summary>
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie")]
    public enum ETypZawiadomienia
    {
        /// <summary>
        /// Zawiadomienie z EGiB na NKW
        /// </summary>
        [EnumMember]
        Egib2Nkw = 1,

        /// <summary>
        /// Zawiadomienie z EGiB dla OP
        /// </summary>
        [EnumMember]
        Egib2Op = 2,

        /// <summary>
        /// Zawiadomienie z EGiB dla JALLANIA
        /// </summary>
        [EnumMember]
        Egib2Jallania = 3,

        /// <summary>
        /// Zawiadomienie z JALLANIA na KSEP
        /// </summary>
        [EnumMember]
        Jallania2Ksep = 4,

        /// <summary>
        /// Zawiadomienie z NKW na EGiB
        /// </summary>
        [EnumMember]
        Nkw2Egib = 5,

        /// <summary>
        /// Zawiadomienie z JALLANIA dla EGiB
        /// </summary>
        [EnumMember]
        Jallania2Egib = 6,

        /// <summary>
        /// Zawiadomienie z JALLANIA dla PRG
        /// </summary>
        [EnumMember]
        Jallania2Prg = 7,

        [EnumMember]
        Rciwn2Jallania = 8,

        /// <summary>
        /// Zawiadomienie z GUS/REGON na JALLANIA
        /// </summary>
        [EnumMember]
        Gus2Jallania = 9,

        /// <summary>
        /// Zawiadomienie z Ewidencji Miejscowości, Ulic i Adresów TERYT na EGiB
        /// </summary>
        [EnumMember]
        Emuia2Egib = 10,

        /// <summary>
        /// Zawiadomienie z Ewidencji Miejscowości, Ulic i Adresów (EMUiA) na TERYT
        /// </summary>
        [EnumMember]
        Emuia2Teryt = 11,

        [EnumMember]
        Crfop2Egib = 12,

        /// <summary>
        /// Zawiadomienie z JALLANIA dla CBDOZ
        /// </summary>
        [EnumMember]
        Jallania2Cbdoz = 13,

        /// <summary>
        /// Zawiadomienie z CBDOZ dla EGiB
        /// </summary>
        [EnumMember]
        Cbdoz2Egib = 14,

        [EnumMember]
        Crfop2Jallania = 15,

        /// <summary>
        /// Zawiadomienie z CBDOZ dla JALLANIA
        /// </summary>
        [EnumMember]
        Cbdoz2Jallania = 16,

        /// <summary>
        /// Zawiadomienie z NOT dla EGiB
        /// </summary>
        [EnumMember]
        Not2Egib = 17,

        /// <summary>
        /// Zawiadomienie z NOT dla US
        /// </summary>
        [EnumMember]
        Not2Us = 18,

        /// <summary>
        /// Zawiadomienie dla zdarzenia - Udostępnienie wypisu do EGiB
        /// </summary>
        [EnumMember]
        Wypis2Egib = 19,

        // Rodzaje zawiadomień paczek 022 (Ant*, Anz, Anu*: bez pliku treści; Anr*: schemat
        // ZawiadomienieAnr*.xsd; ERCiWN: schemat EGiB); nazwy jak u wywołujących.
        [EnumMember]
        Ant = 20,

        [EnumMember]
        AntSNP = 21,

        [EnumMember]
        Anz = 22,

        [EnumMember]
        AnuWART = 23,

        [EnumMember]
        AnuDZIEL = 24,

        [EnumMember]
        AnuSNP = 25,

        [EnumMember]
        Anr = 26,

        [EnumMember]
        AnrSNA = 27,

        [EnumMember]
        AnrZ = 28,

        [EnumMember]
        AnrDZIEL = 29,

        [EnumMember]
        AnrWART = 30,

        [EnumMember]
        ERCiWN = 31,

        /// <summary>
        /// Inny rodzaj zawiadomienia (np. zapytanie kontrolne CzyDziala adaptera nadawcy)
        /// </summary>
        [EnumMember]
        Inne = 32,
    }
}
