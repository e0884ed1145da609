using System.Collections.Generic;

namespace JALLANIA.Kontrole
{
	/// <summary>
	/// Klasa parametrów używania do sprawdzania czy z przekazaną wartością
	/// atrybutu związany jest jakiś obiekt.
	/// </summary>
	public class OpcjeSprawdzeniaWystapieniaWartosci
	{
		/// <summary>
		/// Nazwa atrybutu, ktorego wartość sprawdzana jest
		/// w funkcjach dostawcy danych zewnętrznch.
		/// </summary>
		public string NazwaAtrybutu;
		/// <summary>
		/// Wartość atrybutu.
		/// </summary>
		public object Wartosc;
		/// <summary>
		/// Lista nazw tabel w bazie danych, z którymi będzie
		/// porównywana przekazana wartość.
		/// </summary>
		public ICollection<string> NazwyTabel;
		/// <summary>
		/// Jeżeli ustawiony jest na true algorytm ma poszukać
		/// obiektu niezależnie od ciągłości wersji,
		/// w przeciwieństwie do zachowania domyślnego, którego celem
		/// jest znalezienie obiektu powiązanego aktualnego
		/// obiektu podległego.
		/// </summary>
		public bool CzySprawdzacWszystkieDane;
	}
}
