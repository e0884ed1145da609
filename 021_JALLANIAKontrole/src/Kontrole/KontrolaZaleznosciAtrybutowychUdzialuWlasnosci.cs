/*
 * Supplies the base attribute-dependency control with the EGB_UdzWlas table. No main table is
 * named. The rows checked are whatever DodajStatusPodmiotu builds from that table and four subject
 * tables of the data set.
 */
using System.Data;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// EXPERIMENTAL - deklaracja wewnętrznego API, może ulec modyfikacji.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaZaleznosciAtrybutowychUdzialuWlasnosci")]
	public class KontrolaZaleznosciAtrybutowychUdzialuWlasnosci : BazowaKontrolaZaleznosciAtrybutowych
	{
		public KontrolaZaleznosciAtrybutowychUdzialuWlasnosci(string id)
			: base(id)
		{ }

		public KontrolaZaleznosciAtrybutowychUdzialuWlasnosci(System.Xml.XmlElement controlDefinitionElement)
			: base(controlDefinitionElement)
		{ }

		protected override string DajNazweTabeli()
		{
			return "EGB_UdzWlas";
		}

		protected override string DajNazweTabeliGlownej()
		{
			// Null means no main table is named here, whereas KontrolaZaleznosciAtrybutowych reads
			// it from the tabelaGlowna attribute.
			return null;
		}

		protected override DataTable DajTabele()
		{
			DataTable tabelaTestowana = this.DataSet.Tables[DajNazweTabeli()];
			// A missing EGB_UdzWlas table yields null before any subject table is looked up.
			if (tabelaTestowana == null)
				return null;
			DostawcaPodmiotuWlasnosci dostawca = new DostawcaPodmiotuWlasnosci("wlasciciel");
			// Each call pairs a key-column name with a subject table. Tables[...] returns null for
			// an absent table, and that null is passed on as is.
			dostawca.DodajTabeleZPodmiotami("Podmiot_osobaFiz_idObiektu", this.DataSet.Tables["EGB_OsobaFizyczna"]);
			dostawca.DodajTabeleZPodmiotami("Podmiot_mal_idObiektu", this.DataSet.Tables["EGB_Malzenstwo"]);
			dostawca.DodajTabeleZPodmiotami("Podmiot_podGrup_ref_IdOb", this.DataSet.Tables["EGB_PodGrup"]);
			dostawca.DodajTabeleZPodmiotami("Podmiot_instytucja_idObiektu", this.DataSet.Tables["EGB_Instytucja"]);
			return dostawca.DodajStatusPodmiotu(tabelaTestowana);
		}
	}
}
