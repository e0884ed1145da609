/*
 * Runs an XSLT stylesheet over every multifile of a data lot. Each result goes to the
 * converted-output root under the same translated relative path. The identifier converter is
 * created on first use from the stylesheet path and reused for the instance's lifetime. The
 * stylesheet is compiled again on every Convert call and gets that converter as an extension
 * object under a fixed namespace URI. A failing file is logged and skipped, and IsAborted is
 * checked after each file.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using log4net;

namespace JALLANIA.Kontrole
{
	[DefinitionXmlSchemaTypeName("KonwerterXSLT")]
	public class KonwerterXslt : DataConverterBase
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(KonwerterXslt));
		private const string PrzestrzenNazwFunkcjiEgb = "urn:jallania-kontrole:egb:funkcje";
		private IKonwerterIdentyfikatorow KonwerterIdentyfikatorow;
		[DefinitionXmlAttributeName("xslt", Required = true)]
		private string _sciezkaDoPlikuXslt;

		public KonwerterXslt(XmlElement dataConverterDefinitionElement)
			: base(dataConverterDefinitionElement)
		{
		}

		public KonwerterXslt(string sciezkaDoPlikuXslt)
		{
			_sciezkaDoPlikuXslt = sciezkaDoPlikuXslt;
		}

		public override void Convert(DataLotElementBase context)
		{
			// Cleared at the start so an abort from an earlier run does not stop this one.
			IsAborted = false;
			if (KonwerterIdentyfikatorow == null)
			{
				var dostawcaRozszerzenXslt = new DostawcaRozszerzenXslt();
				KonwerterIdentyfikatorow = dostawcaRozszerzenXslt.DajKonwerterIdentyfikatorow(_sciezkaDoPlikuXslt);
			}

			// === Skompiluj XSLT ===
			var transform = new XslCompiledTransform();
			transform.Load(context.Translate(_sciezkaDoPlikuXslt));

			// === Obsługa rozszerzeń XSLT ===
			var args = new XsltArgumentList();
			args.AddExtensionObject(PrzestrzenNazwFunkcjiEgb, KonwerterIdentyfikatorow);

			// === Przetwarzanie plików  ===
			var lot = context.GetDataLot();
			foreach (Multifile multifile in context.Definition.Multifiles)
			{
				string sciezkaDoPlikuWejsciowego = Path.Combine(lot.RootPath, context.Translate(multifile.Path));
				string sciezkaDoPlikuWyjsciowego = Path.Combine(lot.ConvertedOutputRootPath, context.Translate(multifile.Path));

				try
				{
					// The false argument overwrites any existing output file.
					using (var writer = new StreamWriter(sciezkaDoPlikuWyjsciowego, false))
					{
						transform.Transform(sciezkaDoPlikuWejsciowego, args, writer);
					}
				}
				catch (Exception ex)
				{
					// The error is logged without rethrowing, so one bad input file does not stop
					// the remaining ones.
					Log.Error(String.Format(Properties.Resources.BladKonwersjiXslt_Format, Path.GetFileName(sciezkaDoPlikuWejsciowego)), ex);
				}
				// Checked only between files, so the file being transformed still finishes before
				// the method returns.
				if (IsAborted)
					return;
			}
		}
	}
}
