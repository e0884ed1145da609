using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace JALLANIA.Kontrole.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("JALLANIA.Kontrole.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string BladKontroliLiczbyPowiazanMiedzyObiektami
		{
			get { return ResourceManager.GetString("BladKontroliLiczbyPowiazanMiedzyObiektami", resourceCulture); }
		}

		internal static string BladKontroliPrecyzjiZapisuPowEwidKluz
		{
			get { return ResourceManager.GetString("BladKontroliPrecyzjiZapisuPowEwidKluz", resourceCulture); }
		}

		internal static string BladKonwersjiXslt_Format
		{
			get { return ResourceManager.GetString("BladKonwersjiXslt_Format", resourceCulture); }
		}

		internal static string BladPowiazanMiedzyTabelami_Format
		{
			get { return ResourceManager.GetString("BladPowiazanMiedzyTabelami_Format", resourceCulture); }
		}

		internal static string BladPrecyzjiZapisu_Format
		{
			get { return ResourceManager.GetString("BladPrecyzjiZapisu_Format", resourceCulture); }
		}

		internal static string BladSyntaktycznyXml
		{
			get { return ResourceManager.GetString("BladSyntaktycznyXml", resourceCulture); }
		}

		internal static string BladTekstu_Format
		{
			get { return ResourceManager.GetString("BladTekstu_Format", resourceCulture); }
		}

		internal static string BladTopologii
		{
			get { return ResourceManager.GetString("BladTopologii", resourceCulture); }
		}

		internal static string BladWartosciAgregacji_Format
		{
			get { return ResourceManager.GetString("BladWartosciAgregacji_Format", resourceCulture); }
		}

		internal static string BladXml_Csv_Format
		{
			get { return ResourceManager.GetString("BladXml_Csv_Format", resourceCulture); }
		}

		internal static string BladXml_Format
		{
			get { return ResourceManager.GetString("BladXml_Format", resourceCulture); }
		}

		internal static string BladZaleznosciAtrybutowych_Format
		{
			get { return ResourceManager.GetString("BladZaleznosciAtrybutowych_Format", resourceCulture); }
		}

		internal static string BrakTabeli_Format
		{
			get { return ResourceManager.GetString("BrakTabeli_Format", resourceCulture); }
		}

		internal static string BrakWezlaXML_Format
		{
			get { return ResourceManager.GetString("BrakWezlaXML_Format", resourceCulture); }
		}

		internal static string E_NieZdefiniowanoWartosciAgregowanej
		{
			get { return ResourceManager.GetString("E_NieZdefiniowanoWartosciAgregowanej", resourceCulture); }
		}

		internal static string KontrolaLiczbyPowiazanMiedzyObiektami_Format
		{
			get { return ResourceManager.GetString("KontrolaLiczbyPowiazanMiedzyObiektami_Format", resourceCulture); }
		}

		internal static string KontrolaPoprawnosciTekstu_Format
		{
			get { return ResourceManager.GetString("KontrolaPoprawnosciTekstu_Format", resourceCulture); }
		}

		internal static string KontrolaPowiazanMiedzyTabelami_Format
		{
			get { return ResourceManager.GetString("KontrolaPowiazanMiedzyTabelami_Format", resourceCulture); }
		}

		internal static string KontrolaPrecyzjiZapisu_Format
		{
			get { return ResourceManager.GetString("KontrolaPrecyzjiZapisu_Format", resourceCulture); }
		}

		internal static string KontrolaPrecyzjiZapisuPowEwidKluz
		{
			get { return ResourceManager.GetString("KontrolaPrecyzjiZapisuPowEwidKluz", resourceCulture); }
		}

		internal static string KontrolaUnikalnosci_Format
		{
			get { return ResourceManager.GetString("KontrolaUnikalnosci_Format", resourceCulture); }
		}

		internal static string KontrolaWartosciAgregacji_Format
		{
			get { return ResourceManager.GetString("KontrolaWartosciAgregacji_Format", resourceCulture); }
		}

		internal static string KontrolaWartosciAgregacjiWielotabelowej_Format
		{
			get { return ResourceManager.GetString("KontrolaWartosciAgregacjiWielotabelowej_Format", resourceCulture); }
		}

		internal static string KontrolaWystapieniaWezlaXML_Format
		{
			get { return ResourceManager.GetString("KontrolaWystapieniaWezlaXML_Format", resourceCulture); }
		}

		internal static string KontrolaZaleznosci_Format
		{
			get { return ResourceManager.GetString("KontrolaZaleznosci_Format", resourceCulture); }
		}

		internal static string KontrolaZaleznosciAtrybutowych_Format
		{
			get { return ResourceManager.GetString("KontrolaZaleznosciAtrybutowych_Format", resourceCulture); }
		}

		internal static string NieMoznaPrzeprowadzicWeryfikacjiBoBledySkladniowe
		{
			get { return ResourceManager.GetString("NieMoznaPrzeprowadzicWeryfikacjiBoBledySkladniowe", resourceCulture); }
		}

		internal static string SkrotPliku
		{
			get { return ResourceManager.GetString("SkrotPliku", resourceCulture); }
		}

		internal static string TytulRaportu
		{
			get { return ResourceManager.GetString("TytulRaportu", resourceCulture); }
		}

		internal static string WalidacjaXml
		{
			get { return ResourceManager.GetString("WalidacjaXml", resourceCulture); }
		}
	}
}
