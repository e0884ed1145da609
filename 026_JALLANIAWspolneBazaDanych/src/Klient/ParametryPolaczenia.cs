/*
 * Looks up a connection string in the application configuration for a given schema name, using the
 * ODPNET client key, and runs the lookup inside a logged method scope.
 */
using System.Configuration;

using JALLANIA.Wspolne.BazaDanych.Schematy.Aplikacyjne;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki;
using JALLANIA.Wspolne.Diagnostyka;

namespace JALLANIA.Wspolne.BazaDanych.Klient {
	/// <summary>
	/// Dostarcza parametry połączenia do serwera bazodanowego.
	/// </summary>
	public static class ParametryPolaczenia {

		private static readonly Dziennik Dziennik	= Dziennik.DajInstancje();

		#region Przewidziane klienty: ODPNET

		/// <summary>
		/// Tekst połączenia dla ODPNET.
		/// </summary>
		public static string DajParametryODPNET(this Nazwy schemat) {
			using (var scope = Dziennik.DziennikMetody("schemat={0}", schemat)) {
				return scope.WykonajZWynikiem(() => {
					// For a schema value X the key is "Schemat=X$Klient=ODPNET". If no entry has
					// that name, the indexer returns null and reading ConnectionString throws.
					var nazwa = string.Format("Schemat={0}$Klient=ODPNET", schemat);
					return ConfigurationManager.ConnectionStrings[nazwa].ConnectionString;
				});
			}
		}
		#endregion

	}
}
