/*
 * Abstract base for aggregation controls. It holds the expected-value expression, the name of the
 * aggregated value, the aggregation type, the comparison operator and the numeric tolerance. The
 * explicit constructor validates its strings and parses the type at once. An XML-built instance
 * instead gets its fields from the definition, and PrzetworzAtrybuty then parses the type and
 * tolerance. Derived classes use TypWartosci and the two column-name constants.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	public abstract class BazowaKontrolaAgregacji : BazowaKontrolaZlozona
	{
		/// <summary>
		/// Each field carries its definition attribute name; tolerancja is the only one not marked
		/// Required.
		/// </summary>
		[DefinitionXmlAttributeName("wartoscOczekiwana", Required = true)]
		private string _wyrazenieWartosciOczekiwanej;
		[DefinitionXmlAttributeName("nazwaWartosciAgregowanej", Required = true)]
		private string _nazwaWartosciAgregowanej;
		[DefinitionXmlAttributeName("agregacja", Required = true)]
		private string _strTypAgregacji;
		[DefinitionXmlAttributeName("tolerancja")]
		private string _strTolerancja;

		/// <summary>
		/// Applied whenever no tolerancja attribute is given.
		/// </summary>
		private const double StandardowaTolerancja = 1e-6;

		public string WyrazenieWartosciOczekiwanej
		{
			get { return _wyrazenieWartosciOczekiwanej; }
			set
			{
				// Empty strings are rejected as well as null, both with ArgumentNullException.
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_wyrazenieWartosciOczekiwanej = value;
			}
		}

		public string NazwaWartosciAgregowanej
		{
			get { return _nazwaWartosciAgregowanej; }
			set { if (String.IsNullOrEmpty(value)) throw new ArgumentNullException("value"); _nazwaWartosciAgregowanej = value; }
		}

		public TypAgregacji TypAgregacji { get; set; }

		protected Type TypWartosci
		{
			get
			{
				// Liczba maps to Int32 and Suma to double; any other aggregation type throws
				// NotSupportedException.
				switch (TypAgregacji)
				{
					case TypAgregacji.Liczba:
						return typeof(Int32); //int.MaxValue w C# odpowiada Integer.MAX_VALUE w Javie!
					case TypAgregacji.Suma:
						return typeof(double);
					default:
						throw new NotSupportedException();
				}
			}
		}

		public enum OperatorPorownania
		{
			Rowna,
			WiekszaLubRowna
		}

		public OperatorPorownania OperatorPorownaniaWartosci { get; set; }

		/// <summary>
		/// The initialiser runs before either constructor body, so XML-built instances keep 1e-6
		/// unless UstawTolerancje replaces it.
		/// </summary>
		public double Tolerancja { get; set; } = StandardowaTolerancja;

		protected const string NazwaKolumnyZWartosciaOczekiwana = "__oczekiwana";
		protected const string NazwaKolumnyZWartosciaAgregowana = "__agregowana";

		protected BazowaKontrolaAgregacji(string id, string nazwaTabeli, string wyrazenieWartosciOczekiwanej, string nazwaWartosciAgregowanej, string strTypAgregacji)
            : base(id, nazwaTabeli)
		{
			if (String.IsNullOrEmpty(wyrazenieWartosciOczekiwanej))
				throw new ArgumentNullException("wyrazenieWartosciOczekiwanej");
			if (String.IsNullOrEmpty(nazwaWartosciAgregowanej))
				throw new ArgumentNullException("nazwaWartosciAgregowanej");
			if (String.IsNullOrEmpty(strTypAgregacji))
				throw new ArgumentNullException("strTypAgregacji");

			_wyrazenieWartosciOczekiwanej = wyrazenieWartosciOczekiwanej;
			_nazwaWartosciAgregowanej = nazwaWartosciAgregowanej;
			_strTypAgregacji = strTypAgregacji;
			UstawTypAgregacji();
			// The XML constructor does not set this, but it still ends up Rowna, the enum's zero
			// value.
			OperatorPorownaniaWartosci = OperatorPorownania.Rowna;
		}

		protected BazowaKontrolaAgregacji(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
		{
		}

		protected override void PrzetworzAtrybuty()
		{
			// Parsing here reads _strTypAgregacji and _strTolerancja, so they must hold their
			// values once base processing returns.
			base.PrzetworzAtrybuty();
			UstawTypAgregacji();
            UstawTolerancje();
		}

		protected void UstawTypAgregacji()
		{
			// Case-insensitive, so "suma" and "SUMA" both give Suma; an unknown name makes
			// Enum.Parse throw.
			TypAgregacji = (TypAgregacji)Enum.Parse(typeof(TypAgregacji), _strTypAgregacji, true);
		}

        protected void UstawTolerancje()
        {
            // Invariant culture means "0.001" parses with a dot on any locale; a missing or empty
            // attribute leaves Tolerancja unchanged.
            if (!string.IsNullOrEmpty(_strTolerancja))
                Tolerancja = double.Parse(_strTolerancja, System.Globalization.CultureInfo.InvariantCulture);
        }
	}
}
