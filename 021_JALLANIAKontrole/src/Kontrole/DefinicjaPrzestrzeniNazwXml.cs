using System;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Definicja przestrzeni nazw XML - przedrostek i identyfikator przestrzeni.
	/// </summary>
	public class DefinicjaPrzestrzeniNazwXml : XmlConfiguredClass
	{
		/// <summary>
		/// Przedrostek przestrzeni nazw.
		/// </summary>
		[DefinitionXmlAttributeName("przedrostek", Required = true)]
		private string _przedrostek;

		/// <summary>
		/// Identyfikator przestrzeni nazw.
		/// </summary>
		[DefinitionXmlAttributeName("identyfikator", Required = true)]
		private string _identyfikator;

		/// <summary>
		/// Both parts are required and must be non-empty. The same rule holds in the setters.
		/// </summary>
		public DefinicjaPrzestrzeniNazwXml(string przedrostek, string identyfikator)
		{
			if (String.IsNullOrEmpty(przedrostek))
				throw new ArgumentNullException("przedrostek");
			if (String.IsNullOrEmpty(identyfikator))
				throw new ArgumentNullException("identyfikator");

			_przedrostek = przedrostek;
			_identyfikator = identyfikator;
		}

		/// <summary>
		/// The XML path has no checks of its own. Both attributes are marked Required, so their
		/// presence is left to the base configuration loader.
		/// </summary>
		public DefinicjaPrzestrzeniNazwXml(System.Xml.XmlElement configurationElement)
			: base(configurationElement)
		{ }

		/// <summary>
		/// Przedrostek przestrzeni nazw.
		/// </summary>
		public string Przedrostek
		{
			get { return _przedrostek; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_przedrostek = value;
			}
		}

		/// <summary>
		/// Identyfikator przestrzeni nazw.
		/// </summary>
		public string Identyfikator
		{
			get { return _identyfikator; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_identyfikator = value;
			}
		}
	}
}
