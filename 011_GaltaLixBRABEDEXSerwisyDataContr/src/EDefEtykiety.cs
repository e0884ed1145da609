/*
 * Label definitions as a data contract, numbered 22 to 43 with no gaps. DataContractSerializer
 * sends members by name, so the numbers matter only where a value is cast to or from an integer.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    [DataContract]
    public enum EDefEtykiety 
    {
		/// <summary>
		/// Numbering starts at 22, so default(EDefEtykiety), which is 0, matches no member.
		/// </summary>
		[EnumMember]
		NazwaJednostkiEwidencyjnej = 22,
		[EnumMember]
		NazwaObrebu = 23,
		[EnumMember]
		NazwaPowiatu = 24,
		[EnumMember]
		NazwaUlicy = 25,
		[EnumMember]
		NazwaWojewodztwa = 26,
		[EnumMember]
		NazwaWlasna = 27,
		[EnumMember]
		NumerDzialki = 28,
		[EnumMember]
		NumerGranicy = 29,
		[EnumMember]
		NumerObrebu = 30,
		[EnumMember]
		NumerPunktu = 31,
		[EnumMember]
		NumerPunktuOsnowy = 32,
		[EnumMember]
		NumerRejonuStat = 33,
		[EnumMember]
		ObszarNazwa = 34,
		[EnumMember]
		OpisBudynku = 35,
		[EnumMember]
		OpisBudynkuBezNrEwid = 36,
		[EnumMember]
		OznaczenieKonturuKl = 37,
		[EnumMember]
		OznaczenieUzykuGr = 38,
		[EnumMember]
		PunktAdresowy = 39,
		[EnumMember]
		PunktNazwa = 40,
		[EnumMember]
		WolnyPunktAdresowy = 41,
		[EnumMember]
		NumerArkusza = 42,
		[EnumMember]
		RedakcjaTekst = 43,
    }
}
