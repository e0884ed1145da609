namespace JALLANIA.Wspolne.BazaDanych.Schematy
{
	/// <summary>
	/// Interfejs wspólny dla wszystkich obiektów pozywalnych z bazy danych.
	/// </summary>
	public interface IObiektPobieralny< TObj > where TObj : IObiekt
	{
		/// <summary>
		/// Pobiera obiekt. Zwraca true, jeżeli obiekt istnieje, false w przeciwnym razie.
		/// </summary>
		bool Pobierz< T >( Klient.Polaczenie.KontekstPolaczenia kontekst, System.Linq.Expressions.Expression< System.Func< TObj, T > > exp, T wartosc );
	}
}
