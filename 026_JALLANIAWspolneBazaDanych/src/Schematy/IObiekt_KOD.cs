namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	/// <summary>
	/// Interfejs wspólny dla wszystkich obiektów gdzie kluczem głównym jest atrybut KOD.
	/// </summary>
	public interface IObiekt_KOD : IObiekt
	{
		/// <summary>
		/// String primary key. ISystem and IUzytkownik carry it alongside the ID key.
		/// </summary>
		string KOD { get; }
	}
}
