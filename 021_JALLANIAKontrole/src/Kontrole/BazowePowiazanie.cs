using System;
using System.Collections.Generic;
using System.Xml;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Klasa bazowa dla powiązań, używanych przy zdefiniowaniu zależności pomiędzy tabelami.
	/// </summary>
	/// <remarks>Klasa bazuje na założeniu o prostym powiązaniu złożonym z dozwolonych typów danych.</remarks>
	public abstract class BazowePowiazanie : XmlConfiguredClass
	{
		/// <summary>Nazwa tabeli, na którą kontrola ma zostać nałożona.</summary>
		[DefinitionXmlAttributeName("tabela", Required = true)]
		private string _nazwaTabeli;

		/// <summary>Nazwa(y) atrybutu(ów) zawierającego wartość klucza obcego używanego w powiązaniu (rozdzielone przecinkami).</summary>
		[DefinitionXmlAttributeName("kluczObcy", Required = true)]
		private string _nazwaAtrybutuZKluczemObcym;

		/// <summary>Nazwa(y) atrybutu(ów) zawierającego wartość klucza obcego używanego w powiązaniu z powiązaną tabelą (rozdzielone przecinkami).</summary>
		[DefinitionXmlAttributeName("kluczObcy2")]
		private string _nazwaAtrybutuZKluczemObcym2;

		/// <summary>Nazwa tabeli pośredniczącej w powiązaniu. Jeśli wartość jest pusta tabela łączona jest bezpośrednio z tabelą na którą jest robiona kontrola.</summary>
		[DefinitionXmlAttributeName("tabelaPosredniczaca")]
		private string _nazwaTabeliPosredniczacej;

		/// <summary>
		/// Nazwa tabeli, na którą kontrola ma zostać nałożona.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> jest null lub pusty.</exception>
		public string NazwaTabeli
		{
			get { return _nazwaTabeli; }
			set
			{
				// Empty is rejected as well as null, because an empty table name could not be
				// joined or looked up.
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}

				_nazwaTabeli = value;
			}
		}

		/// <summary>
		/// Nazwa(y) atrybutu(ów) zawierającego wartość klucza obcego używanego w powiązaniu z tabelą a także powiązaną tabelą (rozdzielone przecinkami).
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> jest null lub pusty.</exception>
		public string NazwaAtrybutuZKluczemObcym
		{
			get { return _nazwaAtrybutuZKluczemObcym; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}

				_nazwaAtrybutuZKluczemObcym = value;
			}
		}

		/// <summary>
		/// Nazwa(y) atrybutu(ów) zawierającego wartość klucza obcego używanego w łączeniu jeśli NazwaTabeliPosredniczaca nie jest pusta
		/// to pod tą właściwoćią znajdują się atrybuty klucza obcego tablei pośredniczącej. Gdy NazwaTbeliPosredniczacej jest
		/// pusta te atrybuty znajdują się w tabeli na którą robimy kontrolę.
		/// </summary>
		public string NazwaAtrybutuZKluczemObcym2
		{
			get { return _nazwaAtrybutuZKluczemObcym2; }
			set { _nazwaAtrybutuZKluczemObcym2 = value; }
		}

		/// <summary>
		/// Nazwa tabeli pośredniczącej w powiązaniu. Jeśli wartość jest pusta tabela łączona jest bezpośrednio z tabelą na którą jest robiona kontrola.
		/// </summary>
		public string NazwaTabeliPosredniczacej
		{
			get { return _nazwaTabeliPosredniczacej; }
			set { _nazwaTabeliPosredniczacej = value; }
		}

		/// <summary>
		/// Inicjalizuje <see cref="BazowePowiazanie"/>.
		/// </summary>
		/// <param name="nazwaTabeli">Nazwa tabeli <see cref="NazwaTabeli"/>.</param>
		/// <param name="nazwaAtrybutuZKluczemObcym">Nazwa atrybutu <see cref="NazwaAtrybutuZKluczemObcym"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="nazwaTabeli"/> lub <paramref name="nazwaAtrybutuZKluczemObcym"/> jest null lub pusty.</exception>
		protected BazowePowiazanie(string nazwaTabeli, string nazwaAtrybutuZKluczemObcym)
		{
			// Both checks run before either field is assigned, so a failing constructor never
			// leaves a half-initialised link.
			if (string.IsNullOrEmpty(nazwaTabeli))
			{
				throw new ArgumentNullException("nazwaTabeli");
			}
			if (string.IsNullOrEmpty(nazwaAtrybutuZKluczemObcym))
			{
				throw new ArgumentNullException("nazwaAtrybutuZKluczemObcym");
			}

			_nazwaTabeli = nazwaTabeli;
			_nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
		}

		/// <summary>
		/// Inicjalizuje <see cref="BazowePowiazanie"/>.
		/// </summary>
		/// <param name="configurationElement">Element XML definiujący klasę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="configurationElement"/> a null.</exception>
		protected BazowePowiazanie(XmlElement configurationElement)
			: base(configurationElement)
		{ }

		/// <summary>
		/// Pobiera nazwy atrybutów klucza obcego.
		/// </summary>
		/// <returns>Kolekcja nazw atrybutów klucza obcego.</returns>
		public virtual IList<string> DajNazwyAtrybutowKluczaObcego()
		{
			// Split keeps empty entries and does not trim, so "a, b" yields " b" with a leading
			// space and a trailing comma yields an empty name. The setter and both constructors
			// reject null or empty, but an XML-configured instance relies on the Required
			// attribute to have set the field.
			return NazwaAtrybutuZKluczemObcym.Split(new[] { ',' });
		}

		/// <summary>
		/// Pobiera nazwy atrybutów klucza obcego używanego w powiązaniu z tabelą
		/// łączoną (z tabelami łączonymi) gdy ta jest (te są) powiązana z tabelą na której jest nakładane sprawdzenie przez tabelę posredniczącą.
		/// </summary>
		/// <returns>Kolekcja nazw atrybutów klucza obcego.</returns>
		public virtual IList<string> DajNazwyAtrybutowKluczaObcego2()
		{
			// Returns null rather than an empty list when the second key is not configured, so
			// callers must test for null before iterating. Example: "x,y" gives two names, ""
			// gives null.
			return string.IsNullOrEmpty(NazwaAtrybutuZKluczemObcym2) ? (IList<string>) null : NazwaAtrybutuZKluczemObcym2.Split(new[] {','});
		}

	}
}
