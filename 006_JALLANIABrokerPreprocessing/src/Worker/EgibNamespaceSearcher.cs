/*
 * Reads the EGiB namespace value from the identifier of the first feature in a GML file.
 * FindEgibNamespace streams the file only as far as the first gml:featureMember and loads that
 * subtree into an XDocument. It then registers the prefixes the XPath needs and runs the query. If
 * nothing is found, the result holds an empty string.
 */
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace JALLANIA.Broker.Preprocessing.Worker
{
    class EgibNamespaceSearcher
    {
        private readonly string _gmlFilePath;
        private XmlNamespaceManager _ns;
        private XDocument _xDoc;

        public EgibNamespaceSearcher(string gmlFilePath)
        {
            _gmlFilePath = gmlFilePath;
        }

        public EgibNamespace FindEgibNamespace()
        {
            FindFirstFeatureMember();
            LoadNamespaces();

            return FindFeatureEgibNamespace(); 
        }

        private void FindFirstFeatureMember()
        {
            using (XmlReader reader = XmlReader.Create(_gmlFilePath))
            {
                while (reader.Read())
                {
                    // The match is on the literal prefixed name, so a feature member written with
                    // another prefix is not found and _xDoc stays null.
                    if (reader.IsStartElement() && reader.Name == "gml:featureMember")
                    {
                        _xDoc = XDocument.Load(reader.ReadSubtree());
                        break;
                    }
                }
            }
        }

        private void LoadNamespaces()
        {
            _ns = new XmlNamespaceManager(new NameTable());
            _ns.AddNamespace("gml", "http://www.opengis.net/gml/3.2");
            _ns.AddNamespace("egb", "urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            _ns.AddNamespace("bt", "urn:gugik:specyfikacje:gmlas:modelPodstawowy:1.0");
        }

        private EgibNamespace FindFeatureEgibNamespace()
        {
            var egbFeature = _xDoc
                ?.XPathSelectElement(@"/*/*/egb:idIIP/bt:BT_Identyfikator/bt:przestrzenNazw", _ns);

            var myNamespace = egbFeature?.Value;
            return new EgibNamespace(myNamespace ?? string.Empty);
        }
    }
}
