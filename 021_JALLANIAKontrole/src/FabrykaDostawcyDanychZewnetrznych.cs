/*
 * Holds a replaceable, process-wide factory for external data providers. Until Instancja is
 * reassigned, it hands out one shared provider that returns no rows for both queries and reports
 * that no value exists.
 */
using System.Collections.Generic;
using System.Data;

namespace JALLANIA.Kontrole
{
	public class FabrykaDostawcyDanychZewnetrznych
	{
		static FabrykaDostawcyDanychZewnetrznych()
		{
			Instancja = new DomyslnaFabryka();
		}

		/// <summary>
		/// Settable globally, so assigning a new factory changes the provider for every later
		/// caller.
		/// </summary>
		public static IFabrykaDostawcyDanychZewnetrznych Instancja { get; set; }

		private class DomyslnaFabryka : IFabrykaDostawcyDanychZewnetrznych
		{
			private static readonly DomyslnyDostawca DomyslnyDostawca = new DomyslnyDostawca();

			public IDostawcaDanychZewnetrznych DajDostawce()
			{
				return DomyslnyDostawca;
			}
		}

		private class DomyslnyDostawca : IDostawcaDanychZewnetrznych
		{
			private static readonly DataRow[] Wiersze = new DataRow[0];

			public IEnumerable<DataRow> DajDane(OpcjePobraniaDanychZewnetrznych opcje)
			{
				return Wiersze;
			}

			public IEnumerable<DataRow> DajLokaleZKsiegaWieczysta(OpcjePobraniaDanychZewnetrznych opcje)
			{
				return Wiersze;
			}

			public bool CzyWartoscWystepuje(OpcjeSprawdzeniaWystapieniaWartosci opcje)
			{
				return false;
			}
		}
	}
}
