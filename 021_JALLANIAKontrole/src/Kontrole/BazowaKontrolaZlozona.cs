using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using GaltaLix.SKD.Common.Util;
namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Klasa bazowa definiujaca typ kontroli zawierającej zbdanie integralnosci kluczy glownych i obcych
	/// Kontkrola wymagajaca blaz danych typu zbiorczego
	/// </summary>
	public abstract class BazowaKontrolaZlozona : BazowaKontrolaProsta
	{
		#region PROPERTIES
		/// <summary>
		/// Właściwość określająca nazwę atrybutu z kluczem głównym w tabeli kontrolowanej.
		/// </summary>
		public string NazwaAtrybutuZKluczemGlownym
		{
			get { return _nazwaAtrybutuZKluczemGlownym; }
			set
			{
				if (String.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
				_nazwaAtrybutuZKluczemGlownym = value;
			}
		}
		#endregion

		#region FIELDS	

		/// <summary>
		///Nazwa atrybutu w tabeli kontrolowanej, który stanowi klucz
		///główny w tej tabeli. Domyślnie przyjmuje się, że jest to 'idObiektu'. Jednak
		///mozna ją nadpisac for kazdego przypadku osobnym atrybutem w definicji kontroli.
		///Jeśli jest wiele atrybutow należy je rozdzilic przecinkami w ramach tego samego atrybutu.
		/// </summary>
		[DefinitionXmlAttributeName("kluczGlowny", Required=false)]
		[DefaultValue("idObiektu")]
		private string _nazwaAtrybutuZKluczemGlownym = "idObiektu";

		#endregion

		protected BazowaKontrolaZlozona(string id, string nazwaTabeli) : base(id, nazwaTabeli)
		{
		}

		protected BazowaKontrolaZlozona(XmlElement controlProcessorDefinitionElement) : base(controlProcessorDefinitionElement)
		{
		}

		/// <summary>
		/// Split on commas without trimming. The default gives the single name "idObiektu".
		/// </summary>
		protected IList<string> DajNazwyAtrybutowZKluczemGlownym() { return NazwaAtrybutuZKluczemGlownym.Split(','); }
	}
}
