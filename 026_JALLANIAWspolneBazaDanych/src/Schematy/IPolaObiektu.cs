using System.Data;

namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	/// <summary>
	/// Interfejs wspólny dla mapowania własności obiektu na atrybuty w rekordzie bazy danych.
	/// </summary>
	public interface IPolaObiektu< TObj > where TObj : IObiekt
	{
		/// <summary>
		/// Zapisuje wartości własności obiektu do odpowiednich atrybutów rekordu bazy danych.
		/// </summary>
		void Zapisz( TObj obiekt, DataRow wiersz );
	}
}
