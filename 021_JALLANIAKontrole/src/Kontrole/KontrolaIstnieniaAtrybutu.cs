using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using JALLANIA.Kontrole.PolaczeniaTabel;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Kontrola sprawdzająca istnienie warunkowego atrybutu.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaIstnieniaAtrybutu")]
	public sealed class KontrolaIstnieniaAtrybutu : BazowaKontrolaZaleznosci
	{
		/// <summary>
		/// Inicjalizuje <see cref="KontrolaIstnieniaAtrybutu"/>.
		/// </summary>
		/// <param name="id">Identyfikator kontroli.</param>
		/// <param name="nazwaTabeli">Atrybut <see cref="BazowePowiazanie.NazwaTabeli"/>.</param>
		/// <param name="nazwaAtrybutuZKluczemObcym">Atrybut <see cref="BazowePowiazanie.NazwaAtrybutuZKluczemObcym"/>.</param>
		/// <param name="nazwaElementuBadanego">Atrybut <see cref="BazowaKontrolaZaleznosci.NazwaElementuBadanego"/>.</param>
		/// <param name="nazwaTabeliPowiazanej">Atrybut <see cref="BazowaKontrolaZaleznosci.NazwaTabeliPowiazanej"/>.</param>
		/// <exception cref="ArgumentNullException">Co najmniej jeden z argumentów jest null lub pusty.</exception>
		public KontrolaIstnieniaAtrybutu(string id, string nazwaTabeli, string nazwaAtrybutuZKluczemObcym,
										 string nazwaElementuBadanego, string nazwaTabeliPowiazanej)
			: base(id, nazwaTabeli, nazwaAtrybutuZKluczemObcym, nazwaElementuBadanego, nazwaTabeliPowiazanej)
		{ }

		/// <summary>
		///  Inicjalizuje <see cref="KontrolaIstnieniaAtrybutu"/>.
		/// </summary>
		/// <param name="controlProcessorDefinitionElement">Element XML definiujący kontrolę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="controlProcessorDefinitionElement"/> jest null.</exception>
		public KontrolaIstnieniaAtrybutu(XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{ }

		/// <summary>
		/// The mirror of the absence check: a row is valid when the examined element holds any
		/// non-DBNull value.
		/// </summary>
		protected override bool CzyWierszJestPrawidlowy(DataRow wierszNadrzedny)
		{
			return !(wierszNadrzedny[NazwaElementuBadanego] is DBNull);
		}

		/// <summary>
		/// A single matching related row is enough, whatever the total count is; an empty set
		/// fails.
		/// </summary>
		protected override bool CzyWierszeSpelniajaWarunek(IEnumerable<DataRow> wiersze, int wszystkie)
		{
			return wiersze.Any();
		}
	}
}
