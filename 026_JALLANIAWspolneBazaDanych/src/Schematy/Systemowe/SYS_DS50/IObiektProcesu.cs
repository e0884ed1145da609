namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
	/// <summary>
	/// Obiekty procesów bazy danych EGiB.
	/// </summary>
	public interface IObiektProcesu : IObiekt_ID
	{
		long PROC_ID { get; }
	}

	/// <summary>
	/// Obiekty procesów bazy danych EGiB zawierające odniesienia do obiektów EGiB.
	/// </summary>
	public interface IObiektProcesuRef< in TObiektRef > : IObiektProcesuRef, IObiektProcesu where TObiektRef : IEGBOgolnyObiekt
	{
		/// <summary>
		/// Write-only and contravariant, so a setter accepting a general EGiB object also serves a
		/// more specific TObiektRef.
		/// </summary>
		TObiektRef ObiektRef { set; }
	}

	/// <summary>
	/// Obiekty procesów bazy danych EGiB nadające się do zapisu.
	/// </summary>
	public interface IObiektProcesuZapisywalny : IObiektProcesu
	{
		/// <summary>
		/// Redeclares the keys with setters, so the saving code can assign them.
		/// </summary>
		new long PROC_ID { set; }
		new long ID { set; }
		void Zapisz( IKontekstZapisu kontekstZapisu );
	}
}
