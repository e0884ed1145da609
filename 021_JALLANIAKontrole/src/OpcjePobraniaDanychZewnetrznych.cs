/*
 * Carries the parameters for requests to the external data provider: a template table, an
 * attribute filter, and ids to skip. It also exposes a shared ready-made filter keyed on
 * koniecWersjaObiekt with a null value.
 */
using System.Collections.Generic;
using System.Data;

namespace JALLANIA.Kontrole
{
	public class OpcjePobraniaDanychZewnetrznych
	{
		public DataTable TabelaWzorcowa;
		public IDictionary<string, object> Filtr;
		public ICollection<string> IdentyfikatoryDoPominiecia;

		static OpcjePobraniaDanychZewnetrznych()
		{
			// A single dictionary instance is shared by every caller, so an entry added to it is
			// seen everywhere.
			FiltrDanychAktualnych = new Dictionary<string, object>
			                        {
			                        	{"koniecWersjaObiekt", null}
			                        };
		}

		public static IDictionary<string, object> FiltrDanychAktualnych { get; private set; }
	}
}
