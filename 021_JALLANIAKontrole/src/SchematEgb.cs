/*
 * Column names used by the joining code; a child's foreign key name is the parent table name
 * followed by PrzyrostekNazwyAtrybutuZKluczemObcym.
 */
namespace JALLANIA.Kontrole
{
	public class SchematEgb
	{		
		/// <summary>
		/// WladcaPolaczen adds this to both key lists when the parent table has such a column.
		/// </summary>
		public const string NazwaAtrybutuZDataPoczatkuWersji = "startWersjaObiekt";
		public const string NazwaAtrybutuZDataKoncaWersji = "koniecWersjaObiekt";
		public const string PrzyrostekNazwyAtrybutuZKluczemObcym = "_idObiektu";
		public const string NazwaAtrybutuZKluczemGlownym = "idObiektu";
		public const string NazwaAtrybutuZPrzestrzeniaNazw = "przestrzenNazw";
		public const string NazwaAtrybutuZLokalnymId = "lokalnyId";
		public const string NazwaAtrybutuZIdWersji = "wersjaId";
		public const string NazwaAtrybutuZeStatusemPodmiotu = "status";
	}
}
