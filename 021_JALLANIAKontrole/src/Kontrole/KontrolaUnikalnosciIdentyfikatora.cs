using System;
using System.Data;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Kontrola sprawdzająca unikalność identyfikatorów danych w odniesieniu do wszystkich dostarczonych danych oraz aktualnych danych w repozytorium.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaUnikalnosciIdentyfikatora")]
	public class KontrolaUnikalnosciIdentyfikatora : BazowaKontrolaUnikalnosci
	{
		/// <summary>Flaga sprawdzania duplikatów także w repozytorium.</summary>
		[DefinitionXmlAttributeName("sprawdzWRepozytorium", Required = false)]
		private bool _sprawdzWRepozytorium = true;

		/// <summary>
		/// Inicjalizuje <see cref="KontrolaUnikalnosciIdentyfikatora"/>.
		/// </summary>
		/// <param name="id">Identyfikator kontroli.</param>
		public KontrolaUnikalnosciIdentyfikatora(string id)
			: base(id)
		{ }

		/// <summary>
		///  Inicjalizuje <see cref="KontrolaUnikalnosciIdentyfikatora"/>.
		/// </summary>
		/// <param name="controlProcessorDefinitionElement">Element XML definiujący kontrolę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="controlProcessorDefinitionElement"/> jest null.</exception>
		public KontrolaUnikalnosciIdentyfikatora(XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{ }

		protected override bool CzySprawdzacWRepozytorium()
		{
			return _sprawdzWRepozytorium;
		}

		/// <summary>
		/// Pobiera wyrażenie definiujące wartość pola, którego wszystkie wystąpienia są sprawdzane.
		/// </summary>
		/// <value>Wyrażenie definiujące wartość do sprawdzania.</value>
		protected override string DajWyrazenie()
		{
			// ISNULL turns each missing part into an empty string, so a null part does not make
			// the whole key null. Because the parts are concatenated without separators, "ab"+"c"
			// and "a"+"bc" collide.
			return "ISNULL(przestrzenNazw, '') + ISNULL(lokalnyId, '') + ISNULL(wersjaId_s, '')";
		}

		/// <summary>
		/// Pobiera definicję atrybutu sprawdzanej wartości w zbiorze zewnętrznym.
		/// </summary>
		/// <returns></returns>
		protected override string DajAtrybutZrodlaZewn()
		{
			return "identifier";
		}

		/// <summary>
		/// Pobiera wartość sprawdzanej wartości.
		/// </summary>
		/// <returns>Definicja sprawdzanej wartości.</returns>
		protected override object DajWartoscAtrybutuZrodlaZewn(DataRow wiersz)
		{
			// Builds the external identifier by joining the parts with colons. For example,
			// namespace P, id 1 and version 2 give "urn:pzgik:id:P:1:2".
			return string.Join(":", "urn:pzgik:id", wiersz["przestrzenNazw"], wiersz["lokalnyId"],
							   wiersz["wersjaId_s"]);
		}

		/// <summary>
		/// Always checks the whole dataset rather than a subset.
		/// </summary>
		protected override bool CzySprawdzicWszystkieDane()
		{
			return true;
		}
	}
}
