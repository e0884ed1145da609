/*
 * Lists the event codes as a WCF data contract. Every member carries [EnumMember], so each one can
 * be sent through the service. The values are given explicitly and have gaps, such as 49 to 70,
 * 232 to 236 and 297 to 311, so the numbering is not a sequence to continue by counting. A new
 * member needs its own unused number and [EnumMember]; without the attribute the data contract
 * would not include it. Renaming a member or changing its value alters what existing data and
 * callers map to that event.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Kod zdarzenia rejestrowanego w monitorze systemu. Kody idą przez usługę liczbą, więc nie zmieniają się.
    /// </summary>
    [DataContract]
    public enum EMKodZdarzenia
    {
        /// <summary>
        /// The three summary-order codes are the lowest values; no member uses 0, so
        /// default(EMKodZdarzenia) matches no member.
        /// </summary>
        [EnumMember]
        ZlecenieWykonaniaZbiorczejInformacjiOBudynkach = 47,
        [EnumMember]
        ZlecenieWykonaniaZbiorczejInformacjiOGruntach = 48,
        [EnumMember]
        ZlecenieWykonaniaZbiorczejInformacjiLokalach = 49,
        [EnumMember]
        WyszukanieDanychREGON = 70,
        [EnumMember]
        WeryfikacjaSkladniowaPaczkiZawiadomienia = 200,
        [EnumMember]
        ObslugaZawiadomieniaWRepozytoriumDanychEgib = 201,
        [EnumMember]
        WyslanieZawiadomieniaDoEpuap = 202,
        [EnumMember]
        IRaportyZlecenieWykonaniaMiesiecznychRaportowGus = 203,
        [EnumMember]
        IRaportyZlecenieWykonaniaKwartalnychRaportowGus = 204,
        /// <summary>
        /// Subscription codes are split: adding PESEL numbers is 205, removal is 236, and fetching
        /// the subscription is 291.
        /// </summary>
        [EnumMember]
        DodanieNumerowPeselDoSubskrypcjiWSrp = 205,
        /// <summary>
        /// Differs from PowiadomienieOZmianachWNumerzePesel (292) by one word in the name; the two
        /// are separate values.
        /// </summary>
        [EnumMember]
        PowiadomienieOZmianachWNumerachPesel = 206,
        [EnumMember]
        RejestracjaZawiadomienia = 207,
        [EnumMember]
        RejestracjaZawiadomieniaZeZdalnejLokalizacji = 208,
        [EnumMember]
        RejestracjaZawiadomieniaZLokalnejLokalizacji = 209,
        [EnumMember]
        PobranieListyAdresatowDlaTypuZawiadomienia = 210,
        [EnumMember]
        PobranieListyIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy = 211,
        [EnumMember]
        BrokerPobranieRaportuNiezgodnosci = 212,
        [EnumMember]
        PotwierdzenieOtrzymaniaZwrotuZawiadomieniaDoNadawcy = 213,
        [EnumMember]
        PobranieLisyIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi = 214,
        [EnumMember]
        PobranieZakonczeniaObslugiZawiadomienia = 215,
        [EnumMember]
        PobieranieListyInformacjiOZawiadomieniachPrzekazanychDoAdresata = 216,
        [EnumMember]
        UsuniecieZawiadomieniaZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata = 217,
        [EnumMember]
        PobranieListyInformacjiOZawiadomieniachPobranychPrzezAdresata = 218,
        [EnumMember]
        UsuniecieZawiadomieniaZListyInformacjiOZawiadomieniachPobranychPrzezAdresata = 219,
        [EnumMember]
        PobranieListyIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata = 220,
        [EnumMember]
        ZwrotZawiadomieniaDoNadawcy = 221,
        [EnumMember]
        PotwierdzeniePrzyjeciaZawiadomieniaPrzezAdresata = 222,
        [EnumMember]
        PobranieInformacjiOZawiadomieniu = 223,
        [EnumMember]
        BrokerPobraniePaczkiZawiadomienia = 224,
        [EnumMember]
        PobranieInformacjiOSystemie = 225,
        [EnumMember]
        IRaportyZlecenieWykonaniaWypisuZRejestruGruntow = 226,
        [EnumMember]
        IRaportyZlecenieWykonaniaWypisuZRejestruBudynkow = 227,
        [EnumMember]
        IRaportyZlecenieWykonaniaWypisuZRejestruLokali = 228,
        [EnumMember]
        ZlecenieWykonaniaMiesWykazuUbytkowZasobowMieszkaniowych = 229,
        [EnumMember]
        ZlecenieWykonaniaKwartWykazuUbytkowZasobowMieszkaniowych = 230,
        [EnumMember]
        IRaportyZlecenieWykonaniaRaportuRozbieznosciDanych = 231,
        [EnumMember]
        PobranieListyWykonanychZlecenGenerowaniaRaportu = 232,
        [EnumMember]
        UsuniecieNumerowPeselZSubskrypcjiSrp = 236,
        [EnumMember]
        PobranieSubskrypcji = 291,
        /// <summary>
        /// Separate from PowiadomienieOZmianachWNumerachPesel (206); check the numeric value when
        /// choosing between them.
        /// </summary>
        [EnumMember]
        PowiadomienieOZmianachWNumerzePesel = 292,
        [EnumMember]
        ZlecenieZadaniaWeryfikacjiIntegralnosciZbioruDanych = 293,
        [EnumMember]
        PobranieInformacjiOZleceniu = 294,
        [EnumMember]
        PobranieInformacjiOZleceniach = 295,
        [EnumMember]
        WyslanieZawiadomieniaDoPrg = 296,
        [EnumMember]
        WygenerowanieKwartWykazuUbytkowZasobowMieszkaniowych = 297,
        [EnumMember]
        WyszukanieOsobWSrp = 311,
        [EnumMember]
        PobieranieNowegoKluczaUzytkownikaUsługiRegon = 313,
        [EnumMember]
        SprawdzenieStatusuZawiadomieniaPRG = 314,
        /// <summary>
        /// Highest value used so far.
        /// </summary>
        [EnumMember]
        ZarejestrujInformacjeOPrzeprowadzonejKontroli = 319,
    }
}
