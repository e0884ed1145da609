/*
 * Defines named integer keys, one per enum member, numbered consecutively from 1 with no gaps; the
 * file holds no behaviour, so its whole contract is the name-to-number mapping.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Only the first member has an explicit value, so each later member is its predecessor plus
    /// one; inserting or reordering members renumbers every member after that point, which changes
    /// any integer already stored or exchanged for them.
    /// </summary>
    public enum EParametrPowiatu
    {
        /// <summary>
        /// Starting at 1 leaves 0, the default of an unassigned variable of this type, without a
        /// named member, so a default value matches none of these.
        /// </summary>
        EPPBuforMapy = 1,
        EPPBladSumyUdzialowWlascicieli,
        EPPBladSumyUdzialowWladajacych,
        EPPBladSumyUdzialowDzierzawy,
        EPPDomyslnyKatalogLokalnyPlikowZrodlowych,
        EPPDomyslnyKatalogLokalnyPlikowWynikowych,
        EPPBuforObszaruRobotyWokolDzialek,
        EPPMinimalnaPowierzchniaDzialki,
        EPPMinimalnyKatDzialki,
        EPPMinimalnaPowierzchniaBudynku,
        EPPMinimalnyKatBudynku,
        EPPMinimalnaPowierzchniaKonturu,
        EPPMinimalnyKatKonturu,
        EPPMinimalnaPowierzchniaUzytku,
        EPPMinimalnyKatUzytkuGruntowego,
        EPPDokladnoscPomiaruKonturu,
        EPPDokladnoscPomiaruUzytku,
        EPPDokladnoscPomiaruBudynku,
        EPPMiejsceWystawieniaDokumentu,
        /// <summary>
        /// Counting on from 1 at the first member, this member's value is 20.
        /// </summary>
        EPPDopuszczalnePrzekroczenieTerminu,
        EPPRozliczenieDzialekWPowiecie,
        EPPGranicznyNumerKonturuKL,
        EPPGranicznyNumerKonturuUZ,
        EPPDokladnoscPomiaruDzialki,
        EPPCzyPESELWymagany,
        EPPCzyMoznaUjawnicBudynekWJRGObjetejUW,
        EPPCzyWymaganaWartoscDataWplywuDokumentu,
        EPPCzyWymaganaWartoscNumerKancelaryjnyDokumentu,
        EPPCzyWymaganaWartoscCenaTransakcjiWyceny,
        EPPCzyWymaganaWartoscUzbrojenieIstniejaceBudynkuILokalu,
        EPPRCIWNSpojnoscDanychEwidencyjnychCeny,
        EPPRCIWNSpojnoscDanychEwidencyjnychWartosci,
        EPPDozwolonePrzejscieDalejJesliBrakKW,
        EPPUnikatowoscNumeracjiKERG,
        EPPCzyAutonumeracjaKERG,
        EPPFormatKERG,
        EPPSposobAutomatycznejNumeracjiZamowien,
        EPPFormatNrZamowienia,
        EPPCzyGenerowacPlikiDlaSWDFK,
        EPPCzyWM04UwzgledniacWylacznieTransakcjeZAktemNotarialnym,
        EPPDomyslnyNowyKerg,
        EPPMinimalnyNumerKergPowiatu,
        EPPDopisywanieUlicNiedozwoloneMiejscowosci,
        EPPDomyslnaNazwaMiejscowosci,
        EPPDostepneWyciagiZeZmianDanychEwidecyjncych,
        EPPObslugaOsrodkaPrzezAplikacjeZewnetrzna,
        EPPDostepnaHistoriaZAplikacjiZewnetrznej,
        EPPHistoriaZewnetrzna_TypAplikacji,
        EPPHistoriaZewnetrzna_TypSerwera,
        EPPHistoriaZewnetrzna_NazwaSerwera,
        EPPHistoriaZewnetrzna_NazwaBazy,
        EPPHistoriaZewnetrzna_NazwaUzytkownika,
        EPPHistoriaZewnetrzna_HasloUzytkownika,
        EPPUjednolicanieJRLTylkoPrzyTejSamejKW,
        EPPPrzedrostekNrLokalu,
        EPPMaxNrPunktuDlaRezerwacji,
        EPPPelnaNazwaUlicyWAdresach,
		EPPCzyZaznAdresatowZawiad,
		EPPCzyWypisPoWygasnDzierz,
		/// <summary>
		/// Last of 60 members, so its value is 60; appending new members after it keeps all
		/// existing values unchanged.
		/// </summary>
		EPPCzyEtykietaNazwyUlicyPobieranaZNazwySkroconej
    }
}
