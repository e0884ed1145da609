/*
 * Read-only parcel record with precinct and sheet links, a parcel number, area, valuation,
 * validity dates and two geometries. Required, plain nullable and Nieokreslony-wrapped properties
 * are mixed, so each must be read according to its declared shape.
 */
using System;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBDzialkaEwidencyjna : IEGBOgolnyObiekt
	{
		long? IDOBREBU { get; }
		long? IDARKUSZA { get; }
		string IDENTYFIKATOR { get; }
		string NRDZIALKI { get; }
		/// <summary>
		/// Stored as separate optional long values alongside the textual NRDZIALKI above.
		/// </summary>
		long? NRDZIALKILICZ { get; }
		long? NRDZIALKIMIAN { get; }
		Nieokreslony< string > IDENTYFIKATOR_RST { get; }
		Nieokreslony< long? > WARTOSC { get; }
		Nieokreslony< DateTimeOffset? > DATAWYCENY { get; }
		decimal POWEWID { get; }
		long DOKLADNOSCPOW { get; }
		Nieokreslony< string > REJESTRZABYTKOW { get; }
		Nieokreslony< string > KW { get; }
		Nieokreslony< DateTimeOffset? > WAZNOSC_OD { get; }
		Nieokreslony< DateTimeOffset? > WAZNOSC_DO { get; }
		Nieokreslony< string > INNE_DOK_OKR_PRAWA { get; }
		string DODATKOWE_INFO { get; }
		long? PROJEKTOWANA { get; }
		/// <summary>
		/// A nullable bool wrapped in Nieokreslony, unlike PROJEKTOWANA, which is a plain long?.
		/// </summary>
		Nieokreslony< bool? > OBJETAOCHRONA { get; }
		string ETYKIETA { get; }
		Nieokreslony< SDO_GEOMETRY > GEOMETRIA_2000 { get; }
		SDO_GEOMETRY GEOMETRIA_CP_2000 { get; }
	}
}
