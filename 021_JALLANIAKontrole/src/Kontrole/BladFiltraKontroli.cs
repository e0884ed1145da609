using System;
using System.Xml;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Opisuje błąd filtra kontroli i zawarte w nim informacje.
	/// </summary>
	public class BladFiltraKontroli : XmlConfiguredClass
	{
		/// <summary>Typ błędu zgłoszonego przez filtr kontroli.</summary>
		[DefinitionXmlAttributeName("typ", Required = true)]
		private string _typBledu;

		/// <summary>Komunikat błędu zgłoszonego przez filtr kontroli.</summary>
		[DefinitionXmlAttributeName("errorPhrase", Required = true)]
		private string _wiadomoscBledu;
		/// <summary>
		/// Pobiera i ustawia typ błędu zgłoszonego przez filtr kontroli.
		/// </summary>
		/// <value>Typ błędu, dla którego zawarto opis w klasie.</value>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> jest null.</exception>
		public string TypBledu
		{
			get { return _typBledu; }
			set
			{
				// Only null is rejected here; an empty type or message is accepted, unlike the
				// table-name properties of the link classes.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				_typBledu = value;
			}
		}

		/// <summary>
		/// Pobiera i ustawia komunikat błędu zgłoszonego przez filtr kontroli.
		/// </summary>
		/// <value>Komunikat błędu dla podawanego typu błędu.</value>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> jest null.</exception>
		public string WiadomoscBledu
		{
			get { return _wiadomoscBledu; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				_wiadomoscBledu = value;
			}
		}

		/// <summary>
		/// Inicjalizuje <see cref="BladFiltraKontroli"/>.
		/// </summary>
		/// <param name="typBledu">Opis <see cref="TypBledu"/>.</param>
		/// <param name="wiadomoscBledu">Opis <see cref="WiadomoscBledu"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="typBledu"/> lub <paramref name="wiadomoscBledu"/> jest null.</exception>
		public BladFiltraKontroli(string typBledu, string wiadomoscBledu)
		{
			// The type is validated before the message, so when both are null the exception names
			// typBledu.
			if (typBledu == null)
			{
				throw new ArgumentNullException("typBledu");
			}
			if (wiadomoscBledu == null)
			{
				throw new ArgumentNullException("wiadomoscBledu");
			}

			_typBledu = typBledu;
			_wiadomoscBledu = wiadomoscBledu;
		}
		/// <summary>
		/// Inicjalizuje <see cref="BladFiltraKontroli"/>.
		/// </summary>
		/// <param name="definicjaBleduFiltra">Element XML definiujący kontrolę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="definicjaBleduFiltra"/> jest null.</exception>
		public BladFiltraKontroli(XmlElement definicjaBleduFiltra)
			: base(definicjaBleduFiltra)
		{ }
	}
}
