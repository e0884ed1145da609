namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	/// <summary>
	/// Interfejs wspólny dla wszystkich obiektów odwzorowanych na rekordy bazy danych.
	/// </summary>
	public interface IObiekt
	{
	}
}
