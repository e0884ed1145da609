namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	/// <summary>
	/// Interfejs wspólny dla wszystkich obiektów gdzie kluczem głównym jest atrybut ID.
	/// </summary>
	public interface IObiekt_ID : IObiekt
	{
		/// <summary>
		/// Read-only here. IObiektProcesuZapisywalny redeclares ID with a setter.
		/// </summary>
		long ID { get; }
	}
}
