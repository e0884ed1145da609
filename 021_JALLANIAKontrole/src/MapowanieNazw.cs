/*
 * Maps GML class names to database table names and back. The mappings are loaded once, when the
 * type is first used, from the embedded resource MapowanieNazw.Domyslne.xml. Each "klasa" element
 * supplies a pair from its gml and bazaDanych attributes. Lookups ignore case, and a name with no
 * mapping is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace JALLANIA.Kontrole
{
	public class MapowanieNazw
	{
		/// <summary>
		/// Keyed by table name, holding the GML name; the other dictionary is the reverse.
		/// </summary>
		private readonly Dictionary<string, string> _nazwyGml = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, string> _nazwyWBazieDanych = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static MapowanieNazw Domyslne { get; private set; }

		static MapowanieNazw()
		{
			MapowanieNazw mapowanieNazw = new MapowanieNazw();

			using (Stream mapowanieNazwStream = typeof(MapowanieNazw).Assembly.GetManifestResourceStream("JALLANIA.Kontrole.MapowanieNazw.Domyslne.xml"))
			using (XmlReader xmlReader = XmlReader.Create(mapowanieNazwStream))
			{
				while (xmlReader.Read())
				{
					// Only elements named "klasa" are read; other elements and any nesting are
					// ignored.
					if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "klasa")
					{
						string nazwaGml = xmlReader.GetAttribute("gml");
						string nazwaWBazieDanych = xmlReader.GetAttribute("bazaDanych");
						mapowanieNazw.Dodaj(nazwaGml, nazwaWBazieDanych);
					}
				}
			}

			Domyslne = mapowanieNazw;
		}

		public void Dodaj(string nazwaKlasyGml, string nazwaTabeliWBazieDanych)
		{
			// A repeated name overwrites its earlier pair, so the last entry in the XML wins.
			_nazwyGml[nazwaTabeliWBazieDanych] = nazwaKlasyGml;
			_nazwyWBazieDanych[nazwaKlasyGml] = nazwaTabeliWBazieDanych;
		}

		public string DajNazweKlasyGml(string nazwaTabeliWBazieDanych)
		{
			if (nazwaTabeliWBazieDanych == null)
				return null;

			string nazwa;
			if (_nazwyGml.TryGetValue(nazwaTabeliWBazieDanych, out nazwa))
				return nazwa;

			// An unmapped table name falls back to itself, so callers always get a non-null name
			// for non-null input.
			return nazwaTabeliWBazieDanych;
		}
	}
}
