using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using JALLANIA.Kontrole.PolaczeniaTabel;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Kontrola sprawdzająca brak warunkowego atrybutu.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaBrakuAtrybutu")]
	public sealed class KontrolaBrakuAtrybutu : BazowaKontrolaZaleznosci
	{
		/// <summary>
		/// Inicjalizuje <see cref="KontrolaBrakuAtrybutu"/>.
		/// </summary>
		/// <param name="id">Identyfikator kontroli.</param>
		/// <param name="nazwaTabeli">Atrybut <see cref="BazowePowiazanie.NazwaTabeli"/>.</param>
		/// <param name="nazwaAtrybutuZKluczemObcym">Atrybut <see cref="BazowePowiazanie.NazwaAtrybutuZKluczemObcym"/>.</param>
		/// <param name="nazwaElementuBadanego">Atrybut <see cref="BazowaKontrolaZaleznosci.NazwaElementuBadanego"/>.</param>
		/// <param name="nazwaTabeliPowiazanej">Atrybut <see cref="BazowaKontrolaZaleznosci.NazwaTabeliPowiazanej"/>.</param>
		/// <exception cref="ArgumentNullException">Co najmniej jeden z argumentów jest null lub pusty.</exception>
		public KontrolaBrakuAtrybutu(string id, string nazwaTabeli, string nazwaAtrybutuZKluczemObcym,
									 string nazwaElementuBadanego, string nazwaTabeliPowiazanej)
			: base(id, nazwaTabeli, nazwaAtrybutuZKluczemObcym, nazwaElementuBadanego, nazwaTabeliPowiazanej)
		{ }

		/// <summary>
		///  Inicjalizuje <see cref="KontrolaBrakuAtrybutu"/>.
		/// </summary>
		/// <param name="controlProcessorDefinitionElement">Element XML definiujący kontrolę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="controlProcessorDefinitionElement"/> jest null.</exception>
		public KontrolaBrakuAtrybutu(XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{ }

		/// <summary>
		/// A parent row is valid here only when the examined element holds DBNull, meaning the
		/// attribute must be absent.
		/// </summary>
		protected override bool CzyWierszJestPrawidlowy(DataRow wierszNadrzedny)
		{
			return wierszNadrzedny[NazwaElementuBadanego] is DBNull;
		}

		/// <summary>
		/// Requires at least one related row, and every related row must satisfy the condition.
		/// With zero related rows the result is false, not vacuously true; for example 3 of 3
		/// passes, while 2 of 3 or 0 of 0 fails.
		/// </summary>
		protected override bool CzyWierszeSpelniajaWarunek(IEnumerable<DataRow> wiersze, int wszystkie)
		{
			return wszystkie > 0 && wiersze.Count() == wszystkie;
		}
	}
}
