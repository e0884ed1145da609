using System;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Kontrola sprawdzająca unikalność wartości pola w odniesieniu do wszystkich dostarczonych danych oraz aktualnych danych w repozytorium.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaUnikalnosci")]
	public class KontrolaUnikalnosci : BazowaKontrolaUnikalnosci
	{
		/// <summary>Wyrażenie definiujące wartość pola, którego wszystkie wystąpienia są sprawdzane.</summary>
		[DefinitionXmlAttributeName("wyrazenie", Required = true)]
		private string _wyrazenie;

		/// <summary>Flaga sprawdzania duplikatów także w repozytorium.</summary>
		[DefinitionXmlAttributeName("sprawdzWRepozytorium", Required = false)]
		private bool _sprawdzWRepozytorium = true;

		/// <summary>
		/// Inicjalizuje <see cref="KontrolaUnikalnosci"/>.
		/// </summary>
		/// <param name="id">Identyfikator kontroli.</param>
		/// <param name="wyrazenie">Atrybut <see cref="Wyrazenie"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="wyrazenie"/> jest null lub pusty.</exception>
		public KontrolaUnikalnosci(string id, string wyrazenie)
			: base(id)
		{
			// The expression is the only input that defines the checked value, so an empty one is
			// refused at construction time.
			if (string.IsNullOrEmpty(wyrazenie))
			{
				throw new ArgumentNullException("wyrazenie");
			}

			_wyrazenie = wyrazenie;
		}

		/// <summary>
		///  Inicjalizuje <see cref="KontrolaUnikalnosci"/>.
		/// </summary>
		/// <param name="controlProcessorDefinitionElement">Element XML definiujący kontrolę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="controlProcessorDefinitionElement"/> jest null.</exception>
		public KontrolaUnikalnosci(XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{ }

		/// <summary>
		/// Defaults to true when the XML omits sprawdzWRepozytorium, so the repository is also
		/// searched for duplicates unless the definition explicitly turns it off.
		/// </summary>
		protected override bool CzySprawdzacWRepozytorium()
		{
			return _sprawdzWRepozytorium;
		}

		/// <summary>
		/// Pobiera wyrażenie definiujące wartość pola, którego wszystkie wystąpienia są sprawdzane.
		/// </summary>
		/// <value>Wyrażenie definiujące wartość do sprawdzania.</value>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> jest null lub pusty.</exception>
		public string Wyrazenie
		{
			get { return _wyrazenie; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}

				_wyrazenie = value;
			}
		}

		/// <summary>
		/// Pobiera definicję sprawdzanej wartości.
		/// </summary>
		/// <returns>Definicja sprawdzanej wartości.</returns>
		protected override string DajWyrazenie()
		{
			return Wyrazenie;
		}
	}
}
