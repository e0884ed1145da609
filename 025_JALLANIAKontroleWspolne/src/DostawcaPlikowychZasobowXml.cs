/*
 * Acts as an XmlResolver that serves http resources from local files when their host is listed in
 * Mapowania, which maps a host to a directory. Other addresses, and mapped paths with no matching
 * file, resolve exactly as XmlUrlResolver would. Fetching always goes through the wrapped
 * resolver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace JALLANIA.Kontrole.Wspolne
{
    public class DostawcaPlikowychZasobowXml : XmlResolver
    {
        private readonly XmlUrlResolver _ulrResolver = new XmlUrlResolver();
        private readonly Dictionary<string, string> _mapowania = new Dictionary<string, string>();

        public Dictionary<string, string> Mapowania { get { return _mapowania; } }

        public override ICredentials Credentials { set { _ulrResolver.Credentials = value; } }

        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            return _ulrResolver.GetEntity(absoluteUri, role, ofObjectToReturn);
        }

        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            var uriRozwiązane = _ulrResolver.ResolveUri(baseUri, relativeUri);
            string ścieżkaKatalogu;
            if (uriRozwiązane.Scheme == Uri.UriSchemeHttp && Mapowania.TryGetValue(uriRozwiązane.Host, out ścieżkaKatalogu))
            {
                for (int i = 1; i < uriRozwiązane.Segments.Length; i++)
                {
                    ścieżkaKatalogu = Path.Combine(ścieżkaKatalogu, uriRozwiązane.Segments[i]);
                }
                ścieżkaKatalogu = ścieżkaKatalogu.Replace('/', Path.DirectorySeparatorChar);
                if (File.Exists(ścieżkaKatalogu))
                {
                    return new Uri(ścieżkaKatalogu);
                }
            }
            return uriRozwiązane;
        }
    }
}
