/*
 * Read-only address record. The country and administrative names are plain strings. Postal code,
 * locality, street, house and unit numbers and the TERYT codes are wrapped in Nieokreslony, and
 * the location is a plain SDO_GEOMETRY.
 */
using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBAdres : IEGBOgolnyObiekt
	{
		string KRAJ { get; }
		string WOJEWODZTWO { get; }
		string POWIAT { get; }
		string GMINA { get; }
		string NAZWAWLASNA { get; }
		Nieokreslony< string > KODPOCZTOWY { get; }
		Nieokreslony< string > MIEJSCOWOSC { get; }
		Nieokreslony< string > ULICA { get; }
		Nieokreslony< string > NRLOKALU { get; }
		Nieokreslony< string > NRDOMU { get; }
		Nieokreslony< string > TERYTMSC { get; }
		Nieokreslony< string > TERYTULC { get; }
		string ETYKIETA { get; }
		SDO_GEOMETRY GEOMETRIA_2000 { get; }
	}
}
