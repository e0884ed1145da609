/*
 * Fixed lookup result: a key value array, the flag MenadzerPolaczenTabel filters on, and the
 * matched row.
 */
using System.Data;

namespace JALLANIA.Kontrole.PolaczeniaTabel
{
	public class WierszTabeliPowiazanej
	{
		public WierszTabeliPowiazanej(object[] wartoscKlucza, bool czyZnalezionoAktualny, DataRow wiersz)
		{
			WartoscKlucza = wartoscKlucza;
			CzyZnalezionoAktualny = czyZnalezionoAktualny;
			Wiersz = wiersz;
		}

		public object[] WartoscKlucza { get; }
		public bool CzyZnalezionoAktualny { get; }
		public DataRow Wiersz { get; }
	}
}
