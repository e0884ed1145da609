/*
 * Local codes whose numeric values are the contract with the service. KlientInterfejsu casts each
 * value to the matching service enum, so the number carries the meaning and the member name does
 * not. A number with no counterpart on the service side still casts without error, and no check is
 * made here.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts;

namespace Pelrenor.JALLANIA.Broker.Adaptery.RejestrOperacjiBiznesowych
{
	/// <summary>
	/// Parameter keys cast to EMKodParametru. Changing a number silently changes which parameter
	/// the service receives.
	/// </summary>
	public enum EKodParametru
    {
REGON=27,
IdentyfikatorZlecenia=100,
DataZleceniaOd=111,
DataZleceniaDo=112,
IdentyfikatorSystemowyZawiadomienia=500,
Rok=501,
Kwartal=502,
Miesiac=503,
LiczbaNumerowPesel=504,
TypZawiadomienia=505,
LiczbaPobranychAdresatow=506,
LiczbaZawiadomien=507,
IdentyfikatorSystemu=508,
IdentyfikatorDzialki=509,
IdentyfikatorBudynku=510,
IdentyfikatorLokalu=511,
IdentyfikatorIip=512,
IdentyfikatorJednostkiEwidencyjnej=513,
RodzajRaportu=514,
NumerPesel=515,
ListaKodowSystemow=516,
	    }
	
	/// <summary>
	/// Event codes cast to EMKodZdarzenia. The numbers have gaps, for example 232 is followed by
	/// 236, so a code cannot be derived by counting members.
	/// </summary>
	public enum EKodZdarzenia
    {
ZlecenieWykonaniaZbiorczejInformacjiOBudynkach=47,
ZlecenieWykonaniaZbiorczejInformacjiOGruntach=48,
ZlecenieWykonaniaZbiorczejInformacjiLokalach=49,
WyszukanieDanychREGON=70,
WeryfikacjaSkladniowaPaczkiZawiadomienia=200,
ObslugaZawiadomieniaWRepozytoriumDanychEgib=201,
WyslanieZawiadomieniaDoEpuap=202,
IRaportyZlecenieWykonaniaMiesiecznychRaportowGus =203,
IRaportyZlecenieWykonaniaKwartalnychRaportowGus=204,
DodanieNumerowPeselDoSubskrypcjiWSrp=205,
PowiadomienieOZmianachWNumerachPesel=206,
RejestracjaZawiadomienia=207,
RejestracjaZawiadomieniaZeZdalnejLokalizacji=208,
RejestracjaZawiadomieniaZLokalnejLokalizacji=209,
PobranieListyAdresatowDlaTypuZawiadomienia=210,
PobranieListyIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy=211,
BrokerPobranieRaportuNiezgodnosci=212,
PotwierdzenieOtrzymaniaZwrotuZawiadomieniaDoNadawcy=213,
PobranieLisyIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi=214,
PobranieZakonczeniaObslugiZawiadomienia=215,
PobieranieListyInformacjiOZawiadomieniachPrzekazanychDoAdresata=216,
UsuniecieZawiadomieniaZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata=217,
PobranieListyInformacjiOZawiadomieniachPobranychPrzezAdresata=218,
UsuniecieZawiadomieniaZListyInformacjiOZawiadomieniachPobranychPrzezAdresata=219,
PobranieListyIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata=220,
ZwrotZawiadomieniaDoNadawcy=221,
PotwierdzeniePrzyjeciaZawiadomieniaPrzezAdresata=222,
PobranieInformacjiOZawiadomieniu=223,
BrokerPobraniePaczkiZawiadomienia=224,
PobranieInformacjiOSystemie=225,
IRaportyZlecenieWykonaniaWypisuZRejestruGruntow =226,
IRaportyZlecenieWykonaniaWypisuZRejestruBudynkow =227,
IRaportyZlecenieWykonaniaWypisuZRejestruLokali =228,
ZlecenieWykonaniaMiesWykazuUbytkowZasobowMieszkaniowych=229,
ZlecenieWykonaniaKwartWykazuUbytkowZasobowMieszkaniowych=230,
IRaportyZlecenieWykonaniaRaportuRozbieznosciDanych=231,
PobranieListyWykonanychZlecenGenerowaniaRaportu=232,
UsuniecieNumerowPeselZSubskrypcjiSrp=236,
PobranieSubskrypcji=291,
PowiadomienieOZmianachWNumerzePesel=292,
ZlecenieZadaniaWeryfikacjiIntegralnosciZbioruDanych=293,
PobranieInformacjiOZleceniu=294,
PobranieInformacjiOZleceniach=295,
WyslanieZawiadomieniaDoPrg=296,
WygenerowanieKwartWykazuUbytkowZasobowMieszkaniowych=297,
WyszukanieOsobWSrp=311,
PobieranieNowegoKluczaUzytkownikaUsługiRegon=313,
SprawdzenieStatusuZawiadomieniaPRG=314,
ZarejestrujInformacjeOPrzeprowadzonejKontroli=319,
	    }
	
	/// <summary>
	/// Operation kinds cast to the service enum by number. Zapisanie is 0, the enum default, so an
	/// operation whose RodzajOperacji is never set is sent as Zapisanie.
	/// </summary>
	public enum RodzajOperacjiNaDanychOsobowych
    {
Zapisanie=0,
Modyfikacja=1,
Przegladanie=2,
Wydanie=3,
	    }
	}
