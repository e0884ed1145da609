/*
 * Runs a topology report for one table and turns its rows into control results. PerformControl
 * reads SQL text from the SqlRaportTopologi app setting, puts the control Id into it, and fills
 * the DataSet table named NazwaTabeli through the static Connection. It then keeps only current
 * lifecycle rows and, when Zlaczenie is configured, joins them with a related table. If any rows
 * remain, it adds a table element and tabular report rows to the result, which SetInterpretation
 * and DajSzczegoly read later. A separate path (DajBledy, OdczytajObiekt) streams the GML file and
 * checks each object's geometry with the validator chosen by Typ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using log4net;
using Npgsql;
using JALLANIA.Kontrole.PolaczeniaTabel;
using System.Configuration;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Kontrola wykrywa zachodzenie obiektów na siebie, przecinanie poza zdefiniowany obszar, brak domknięcia 
	/// obiektów o polu powierzchni oraz nadmiarowe wierzchołki w geometrii obiektu.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaTopologii")]
	public class KontrolaTopologii : DataSetControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego
	{
		/// <summary>
		/// Namespace that both the class element in DajBledy and the geometria child in
		/// CzyGeometria must carry to be matched.
		/// </summary>
		private const string Egb = "urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0";
		private static readonly ILog Log = LogManager.GetLogger(typeof(KontrolaTopologii));

		[DefinitionXmlAttributeName("tabela", Required = true)]
		private string _nazwaTabeli;

		/// <summary>
		/// The XML constructor reads this right after the base constructor returns, so it must
		/// already hold the typ attribute value by then.
		/// </summary>
		[DefinitionXmlAttributeName("typ", Required = true)]
		private string _strTyp;
		
		[DefinitionXmlAttributeName("csvReportColumns")]
		private string _nazwyAtrybutowDoRaportuCsv;

		/// <summary>
		/// A decimal field starts at 0 and keeps that value unless the minArea attribute or the
		/// property sets it; the same holds for the next two fields.
		/// </summary>
		[DefinitionXmlAttributeName("minArea")]
		private decimal _nazwyAtrybutowMinArea;

		[DefinitionXmlAttributeName("minAngle")]
		private decimal _nazwyAtrybutowMinAngle;

		[DefinitionXmlAttributeName("stateBuffer")]
		private decimal _nazwyAtrybutowStateBuffer;

        /// <summary>
        /// Static, so one connection is shared by every instance; PerformControl returns at once
        /// while it is null, leaving controlResult untouched.
        /// </summary>
        public static NpgsqlConnection Connection { get; set; }

		/// <summary>
		/// Inicjalizuje <see cref="KontrolaTopologii"/> podanymi parametrami.
		/// </summary>
		/// <param name="id">Identyfikator kontroli.</param>
		/// <param name="nazwaTabeli">Atrybut <see cref="NazwaTabeli"/>.</param>
		/// <param name="typ">Atrybut <see cref="Typ"/>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="nazwaTabeli"/> jest null lub pusty.</exception>
		public KontrolaTopologii(string id, string nazwaTabeli, TypKontroliTopologii typ)
			: base(id)
		{
			if (string.IsNullOrEmpty(nazwaTabeli))
			{
				throw new ArgumentNullException("nazwaTabeli");
			}

			_nazwaTabeli = nazwaTabeli;
			Typ = typ;
			// Both constructors set a default mapping and parser, so DajBledy never finds them
			// null unless a caller clears them later.
			MapowanieNazw = MapowanieNazw.Domyslne;
			ParserGml = new ParserGml();
		}

		/// <summary>
		/// Inicjalizuje <see cref="KontrolaTopologii"/>.
		/// </summary>
		/// <param name="controlProcessorDefinitionElement">Element XML definiujący kontrolę.</param>
		/// <exception cref="ArgumentNullException"><paramref name="controlProcessorDefinitionElement"/> jest null.</exception>
		public KontrolaTopologii(XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{
			// Enum.Parse ignores case here, so "duplikaty" selects Duplikaty; a name not in the
			// enum throws ArgumentException.
			Typ = (TypKontroliTopologii) Enum.Parse(typeof (TypKontroliTopologii), _strTyp, true);
			// The first child element of any name is taken as the join definition; with no child
			// elements Zlaczenie stays null and the join step in PerformControl is skipped.
			XmlElement zlaczenieElement =
				controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>().FirstOrDefault();
			if (zlaczenieElement != null)
			{
				Zlaczenie = new Zlaczenie(zlaczenieElement);
			}
			MapowanieNazw = MapowanieNazw.Domyslne;
			ParserGml = new ParserGml();
		}

		/// <summary>
		/// Pobiera i ustawia nazwę tabeli, na którą kontrola ma zostać nałożona.
		/// </summary>
		/// <value>Nazwa tabeli do kontroli.</value>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> jest null lub pusty.</exception>
		public string NazwaTabeli
		{
			get { return _nazwaTabeli; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}

				_nazwaTabeli = value;
			}
		}

		/// <summary>
		/// Pobiera i ustawia typ kontroli.
		/// </summary>
		/// <value>Typ kontroli.</value>
		public TypKontroliTopologii Typ { get; set; }
		
		/// <summary>
		/// Nazwy atrybutów do raportu csv.
		/// </summary>
		public string NazwyAtrybutowDoRaportuCsv
		{
			get { return _nazwyAtrybutowDoRaportuCsv; }
			set { _nazwyAtrybutowDoRaportuCsv = value; }
		}
		
		/// <summary>
		/// Minimalny dozwolony obszar dla danej klasy obiektów.
		/// </summary>
		public decimal NazwyAtrybutowMinArea
		{
			get { return _nazwyAtrybutowMinArea; }
			set { _nazwyAtrybutowMinArea = value; }
		}

		/// <summary>
		/// Minimalny dozwolony kąt dla danej klasy obiektów.
		/// </summary>
		public decimal NazwyAtrybutowMinAngle
		{
			get { return _nazwyAtrybutowMinAngle; }
			set { _nazwyAtrybutowMinAngle = value; }
		}

		/// <summary>
		/// Stała bufora używana do sprawdzania przecinania obszaru.
		/// </summary>
		public decimal NazwyAtrybutowStateBuffer
		{
			get { return _nazwyAtrybutowStateBuffer; }
			set { _nazwyAtrybutowStateBuffer = value; }
		}

		/// <summary>
		/// Pobiera i ustawia konfigurację powiązania na potrzeby wykrywania przecinających się obiektów.
		/// </summary>
		/// <value>Konfiguracja powiązania.</value>
		public Zlaczenie Zlaczenie { get; set; }

		/// <summary>
		/// Pobiera lub ustawia procesor mapujący pola na klasy GML.
		/// </summary>
		/// <value>Procesor mapujący.</value>
		public MapowanieNazw MapowanieNazw { get; set; }

		/// <summary>
		/// Parser GML.
		/// </summary>
		public IParserGml ParserGml { get; set; }

		public IWalidatorGeometrii WalidatorGeometrii { get; set; }

		public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
		{
            if (Connection == null)
                return;

			string sql = null;
			if (ConfigurationManager.AppSettings.AllKeys.Contains("SqlRaportTopologi"))
			{
				sql = ConfigurationManager.AppSettings["SqlRaportTopologi"].ToString();
			}
			if (sql == null)
			{
				Log.ErrorFormat(
					@"Wystąpił błąd odczytu pliku app.config dla któryś z wartosci:
                                            SqlRaportTopologi");
			}
			// The placeholder {0} in the configured SQL receives this control's Id.
			string requestText = string.Format(sql, controlResult.ControlProcessor.Id);

			try
			{
				var dataAdpt = new NpgsqlDataAdapter(requestText, Connection);
				// The target table is cleared before it is filled, so rows left by a previous
				// run do not mix into this report. A failed Fill is only logged, and the missing
				// table is then handled below.
				if (DataSet.Tables.Contains(NazwaTabeli))
				{
					// Clearing first keeps rows from an earlier run out of this report; a failed
					// Fill is only logged, and the table lookup below handles a missing table.
					DataSet.Tables[NazwaTabeli].Clear();
				}
				// Fill creates the table under NazwaTabeli if the DataSet lacks it.
				dataAdpt.Fill(DataSet, NazwaTabeli);
			}
			catch(Exception ex)
			{
				Log.Error(requestText);
				Log.Error(ex);
			}
			
			// The DataTableCollection indexer returns null for an unknown name, which routes the
			// result to the missing-table handling.
			DataTable dane = DataSet.Tables[NazwaTabeli];
			if (dane == null)
			{
				NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, NazwaTabeli, controlResult);
				return;
			} 

			
			// Keeps only rows marked as current; the filtered table replaces dane for every later
			// step.
			dane = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(dane, FiltrNaPodstawieCykluZycia.Aktualne);

			if (Zlaczenie != null)
			{
				// Both key lists are split on commas and passed in the same order, so "a,b" on one
				// side lines up with "c,d" on the other.
				var menadzerPolaczenTabel = new MenadzerPolaczenTabel(DataSet.Tables[Zlaczenie.NazwaTabeliPowiazanej], dane,
				                                                      Zlaczenie.NazwaAtrybutuZKluczemTabeliPowiazanej.Split(
				                                                      	new[] {','}),
				                                                      Zlaczenie.NazwaAtrybutuZKluczemObcym.Split(new[] {','}));
				dane = menadzerPolaczenTabel.PolaczTable();
			}

			// Rows are copied into a list so the report rows below can be built with Select.
			var wiersze = new List<DataRow>();
			foreach (DataRow wiersz in dane.Rows)
			{
				 wiersze.Add(wiersz);
			}
			
			// With no rows nothing is added, and SetInterpretation then counts zero data elements
			// and treats the control as correct.
			if (dane.Rows.Count > 0)
			{
				var danekontroli = new TableControlDataElement(dane);
				controlResult.ControlDataElements.Add(danekontroli);

				var dostawca = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliTopologicznej(NazwaTabeli, null, NazwyAtrybutowDoRaportuCsv);
				var szczegoly = new SzczegolyRaportuTabelarycznego();
				szczegoly.Wiersze.AddRange(wiersze.Select(wiersz => dostawca.UtworzWiersz(wiersz)));

				controlResult.ControlDataElements.Add(szczegoly);
			}
		}
		
		/// <summary>
		/// Streams the first multifile path and returns the Id of each object whose geometry fails
		/// validation; the HashSet lists a repeated Id once.
		/// </summary>
		private ICollection<string> DajBledy(DataLotElementBase kontekst)
		{
			var errors = new HashSet<string>();
			IWalidatorGeometrii walidatorGeometrii = DajWalidator();
			string classNameGml = MapowanieNazw.DajNazweKlasyGml(NazwaTabeli);
			string path = kontekst.Definition.Multifiles.First().TranslatePath(kontekst);
			using (XmlReader reader = XmlReader.Create(path))
			{
				while (reader.Read())
				{
					// Empty class elements are skipped because OdczytajObiekt expects child
					// content to read.
					if (reader.IsStartElement(classNameGml, Egb) &&
					    !reader.IsEmptyElement)
					{
						var obiekt = OdczytajObiekt(reader);
                        // Objects with no Id or no parsed geometry are never reported.
                        if (!obiekt.CzyPusty() && !walidatorGeometrii.CzyPoprawna(obiekt.Geometria))
                        {
                            errors.Add(obiekt.Id);
                        }
					}
				}
			}
			return errors;
		}

		/// <summary>
		/// An explicitly set validator wins over Typ; a Typ with no matching case throws a
		/// configuration exception.
		/// </summary>
		private IWalidatorGeometrii DajWalidator()
		{
			if (WalidatorGeometrii != null)
			{
				return WalidatorGeometrii;
			}
			switch (Typ)
			{
				case TypKontroliTopologii.Duplikaty:
					return Kontrole.WalidatorGeometrii.Duplikaty;
				case TypKontroliTopologii.Domkniecie:
					return Kontrole.WalidatorGeometrii.Domkniecie;
				case TypKontroliTopologii.MinimalnaLiczbaWierzcholkow:
					return Kontrole.WalidatorGeometrii.MinimalnaLiczbaWierzcholkow;
			}
			throw new ControlTemplateConfigurationException();
		}

		/// <summary>
		/// Reads the children of one class element until their closing tag.
		/// ReadElementContentAsString and Skip already leave the reader on the next node, so
		/// przesuniety stops the loop from calling Read again and skipping a sibling.
		/// </summary>
		private Obiekt OdczytajObiekt(XmlReader czytnik)
		{
			var obiekt = new Obiekt();
			bool przesuniety = false;
			while (przesuniety || czytnik.Read())
			{
				przesuniety = false;
				if (czytnik.NodeType == XmlNodeType.Element)
				{
					if (CzyIdentyfikator(czytnik))
					{
						obiekt.Id = czytnik.ReadElementContentAsString();
						przesuniety = true;
					}
					else if (CzyGeometria(czytnik))
					{
						obiekt.Geometria = ParserGml.Parsuj(czytnik);
					}
					else
					{
						czytnik.Skip();
						przesuniety = true;
					}
				}
				else if (czytnik.NodeType == XmlNodeType.EndElement)
				{
					// Each child is consumed whole, so the first end tag met here closes the class
					// element itself.
					break;
				}
			}
			return obiekt;
		}

		private static bool CzyIdentyfikator(XmlReader czytnik)
		{
			// Accepts identifier in either of the two GML namespaces.
			return czytnik.LocalName == "identifier" && (czytnik.NamespaceURI == "http://www.opengis.net/gml/3.2" ||
			                                             czytnik.NamespaceURI == "http://www.opengis.net/gml");
		}

		private static bool CzyGeometria(XmlReader czytnik)
		{
			return czytnik.LocalName == "geometria" && czytnik.NamespaceURI == Egb;
		}

		/// <summary>
		/// Odpowiada za interpretację wyników na jeden z predefiniowanych typów.
		/// </summary>
		/// <param name="controlResult">Wynik kontroli.</param>
		public void SetInterpretation(ControlResult controlResult)
		{
			// The result counts as correct only when PerformControl added no data elements.
			bool isCorrect = controlResult.ControlDataElements.Count == 0;
			ControlResultInterpretation interpretation = ControlResultInterpretation.GetInterpretation(controlResult, isCorrect);

			if (controlResult.Result == EControlResult.Performed)
			{
				foreach (TableControlDataElement next in controlResult.ControlDataElements.OfType<TableControlDataElement>())
				{
					string errorPhrase;
					// Falls back to the resource message when no ErrorPhrase is configured.
					if (string.IsNullOrEmpty(ErrorPhrase))
					{
						errorPhrase = Properties.Resources.BladTopologii;
					}
					else
					{
						errorPhrase = ErrorPhrase;
					}
					
					var phrase = new ControlResultInterpretationPhrase(errorPhrase);
					// Each phrase is linked to a copy made by CopyLimitedTable, not to the
					// original table.
					phrase.RelatedControlDataElement = CopyLimitedTable(next);
					interpretation.Phrases.Add(phrase);
				}
			}
			controlResult.Interpretation = interpretation;
		}
		
		#region Implementation of IDostawcaSzczegolowRaportuTabelarycznego

		/// <summary>
		/// Collects the rows of every SzczegolyRaportuTabelarycznego element that PerformControl
		/// added to the result.
		/// </summary>
		public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
		{
			var wyniki = new List<WierszRaportuTabelarycznego>();
			foreach (var szczegolyRaportuTabelarycznego in wynikKontroli.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
			{
				wyniki.AddRange(szczegolyRaportuTabelarycznego.Wiersze);
			}
			return wyniki;
		}
		#endregion

		/// <summary>
		/// Holds one object read from GML; CzyPusty is true when the Id is null or empty, or the
		/// geometry is missing.
		/// </summary>
		private class Obiekt
		{
			public string Id;
			public ICollection<Polilinia> Geometria;

			public bool CzyPusty()
			{
				return string.IsNullOrEmpty(Id) || Geometria == null;
			}
		}
	}
}
