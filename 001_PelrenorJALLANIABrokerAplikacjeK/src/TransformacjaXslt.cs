/*
 * Applies one XSLT stylesheet to an XML file and writes the result to a target file, loading and
 * compiling the stylesheet anew on each call.
 */
using System.Xml;
using System.Xml.Xsl;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class TransformacjaXslt
    {
        public static void TransformujPlik(string plikXslt, string plikZrodlowy, string plikDocelowy, bool enableDocumentFunction = false)
        {
            var resolver = new XmlUrlResolver();
            // Passing true compiles the stylesheet with debug information.
            var xslt = new XslCompiledTransform(true);
            xslt.Load(plikXslt, new XsltSettings { EnableDocumentFunction = enableDocumentFunction }, resolver);

            // Auto conformance accepts either a complete document or a fragment as output.
            var xmlWriterSetting = new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Auto };

            using (var docWriter = XmlWriter.Create(plikDocelowy, xmlWriterSetting))
            {
                xslt.Transform(plikZrodlowy, null, docWriter);
            }
        }
    }
}
