/*
 * Read-only building record covering identifiers, status, usage, areas, valuation, construction
 * and demolition dates, and two geometries. Properties come in three shapes: required values such
 * as NREWBUD, plain nullables such as LACZNAPOWULNW, and Nieokreslony wrappers such as ROKBUDOWY.
 * Code that reads a field must handle the shape its declaration uses. The construction and rebuild
 * years each have a companion age value.
 */
using System;
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBBudynek : IEGBOgolnyObiekt
	{
		string IDENTYFIKATOR { get; }
		long NREWBUD { get; }
		long IDSTATUSUBUDYNKU { get; }
		Nieokreslony< long? > IDFUNUZYTBUD { get; }
		Nieokreslony< string > KW { get; }
		long IDRODZAJKST { get; }
		Nieokreslony< long? > IDKLASAPKOB { get; }
		Nieokreslony< decimal? > WARTOSC { get; }
		Nieokreslony< DateTimeOffset? > DATAWYCENY { get; }
		decimal? LACZNAPOWULNW { get; }
		decimal? LACZNAPOWULW { get; }
		Nieokreslony< long? > LBAIZB { get; }
		Nieokreslony< long? > LBAKONDNADZ { get; }
		Nieokreslony< long? > LBAKONDPODZ { get; }
		Nieokreslony< long? > LBAULSL { get; }
		Nieokreslony< long? > IDMATSCIANBUD { get; }
		Nieokreslony< string > REJESTRZABYTKOW { get; }
		decimal? POWUZYTPPL { get; }
		decimal? POWUZYT { get; }
		decimal? POWUZYTPRJ { get; }
		Nieokreslony< decimal? > POWZABUDOWY { get; }
		string DODATKOWEINFO { get; }
		Nieokreslony< long? > ROKBUDOWY { get; }
		long? WIEKBUDOWY { get; }
		Nieokreslony< long? > IDSPZB { get; }
		long? ROKPRZEBUDOWY { get; }
		long? WIEKPRZEBUDOWY { get; }
		long? IDSPZR { get; }
		long? IDZAKRESPRZEBUDOWY { get; }
		Nieokreslony< long? > IDSTANUUZYTKOWANIA { get; }
		Nieokreslony< DateTimeOffset? > DATAODDANIADOUZYTK { get; }
		Nieokreslony< DateTimeOffset? > DATAROZBIORKI { get; }
		Nieokreslony< long? > IDPRZYCZYNAROZBIORKI { get; }
		long CZYAUTODANELOKALI { get; }
		string ETYKIETA { get; }
		/// <summary>
		/// The main geometry is wrapped in Nieokreslony, while GEOMETRIA_CP_2000 below it is a
		/// plain SDO_GEOMETRY.
		/// </summary>
		Nieokreslony< SDO_GEOMETRY > GEOMETRIA_2000 { get; }
		SDO_GEOMETRY GEOMETRIA_CP_2000 { get; }
	}
}
