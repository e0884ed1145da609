namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
	/// <summary>
	/// Obiekty EGiB bez wersjonowania.
	/// </summary>
	public interface IEGBObiekt : IObiektProcesu
	{
	}

	/// <summary>
	/// Obiekty EGiB z wersjonowaniem i identyfikatorem IIP.
	/// </summary>
	public interface IEGBObiektWersjonowany : IObiektProcesu, IObiektWersjonowany, IObiektIIP_
	{
	}

	/// <summary>
	/// Obiekty EGiB z wersjonowaniem, identyfikatorem IIP i odniesieniami do zmian.
	/// </summary>
	public interface IEGBOgolnyObiekt : IEGBObiektWersjonowany, IObiektZmiany
	{
	}

	/// <summary>
	/// Obiekty procesów bazy danych EGiB zawierające odniesienia do obiektów EGiB.
	/// </summary>
	public interface IObiektProcesuRef : IObiektProcesu
	{
	}

	/// <summary>
	/// Obiekty procesów odnoszące się do obiektu EGiB, od którego biorą wersję i zmiany.
	/// </summary>
	public interface IObiektProcesuWersjonowanyRef : IObiektProcesu, IObiektWersjonowany, IObiektZmiany
	{
	}

	public interface IObiektProcesuWersjonowanyRef< in TObiektRef > : IObiektProcesuRef< TObiektRef >, IObiektProcesuWersjonowanyRef where TObiektRef : IEGBOgolnyObiekt
	{
	}
}
