// Stand-in for the SAML 2.0 identity provider (the sign-in service) that the example site examples/WitrynaLogowania
// signs in with through 015 (AuthUtils). No sign-in service is rebuilt and no password is checked: the answer is made
// from what the request carries. Requests come over the HTTP-POST binding (form field SAMLRequest):
// - AuthnRequest without a user name: a form asking for one (and the attributes to give), which posts back here;
// - AuthnRequest with the form field "uzytkownik": a samlp:Response to the request's AssertionConsumerServiceURL,
//   InResponseTo the request, carrying an unsigned assertion for that user (NameID, bearer confirmation, an hour's
//   validity, the requester as audience), each other non-empty form field an attribute of that name;
// - LogoutRequest: a samlp:LogoutResponse, InResponseTo the request, to the requester (its Issuer is its address).
// The provider's entity id is its own application address, e.g. http://127.0.0.1:8080/idp/.
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace DostawcaTozsamosci
{
    public class DostawcaTozsamosci : IHttpHandler
    {
        private const string Protokol = "urn:oasis:names:tc:SAML:2.0:protocol";
        private const string Asercja = "urn:oasis:names:tc:SAML:2.0:assertion";
        private static readonly TimeSpan CzasWaznosci = TimeSpan.FromHours(1);

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var zadanieBase64 = context.Request.Form["SAMLRequest"];
            if (string.IsNullOrEmpty(zadanieBase64))
            {
                Odmow(context, "Brak żądania SAML (pole SAMLRequest).");
                return;
            }
            var zadanie = new XmlDocument();
            zadanie.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(zadanieBase64)));
            var korzen = zadanie.DocumentElement;
            var wystawcaZadania = korzen["Issuer", Asercja] == null ? null : korzen["Issuer", Asercja].InnerText;
            var wystawca = new Uri(context.Request.Url, context.Request.ApplicationPath.TrimEnd('/') + "/").AbsoluteUri;

            if (korzen.LocalName == "LogoutRequest" && korzen.NamespaceURI == Protokol && wystawcaZadania != null)
            {
                Wyslij(context, Odpowiedz("LogoutResponse", korzen, wystawca, wystawcaZadania, null), wystawcaZadania);
            }
            else if (korzen.LocalName == "AuthnRequest" && korzen.NamespaceURI == Protokol && korzen.HasAttribute("AssertionConsumerServiceURL"))
            {
                var uzytkownik = context.Request.Form["uzytkownik"];
                var adresat = korzen.GetAttribute("AssertionConsumerServiceURL");
                if (string.IsNullOrEmpty(uzytkownik))
                    Formularz(context, zadanieBase64, wystawcaZadania);
                else
                    Wyslij(context, Odpowiedz("Response", korzen, wystawca, adresat,
                        w => PiszAsercje(w, context.Request.Form, uzytkownik, korzen.GetAttribute("ID"), wystawca, wystawcaZadania, adresat)), adresat);
            }
            else
            {
                Odmow(context, "Nieobsługiwane żądanie SAML: " + korzen.Name + ".");
            }
        }

        private static string Odpowiedz(string nazwa, XmlElement zadanie, string wystawca, string adresat, Action<XmlWriter> tresc)
        {
            var xml = new StringBuilder();
            using (var w = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("samlp", nazwa, Protokol);
                w.WriteAttributeString("ID", NoweId());
                w.WriteAttributeString("Version", "2.0");
                w.WriteAttributeString("IssueInstant", Czas(DateTime.UtcNow));
                w.WriteAttributeString("Destination", adresat);
                w.WriteAttributeString("InResponseTo", zadanie.GetAttribute("ID"));
                w.WriteElementString("saml", "Issuer", Asercja, wystawca);
                w.WriteStartElement("samlp", "Status", Protokol);
                w.WriteStartElement("samlp", "StatusCode", Protokol);
                w.WriteAttributeString("Value", "urn:oasis:names:tc:SAML:2.0:status:Success");
                w.WriteEndElement();
                w.WriteEndElement();
                if (tresc != null)
                    tresc(w);
                w.WriteEndElement();
            }
            return xml.ToString();
        }

        private static void PiszAsercje(XmlWriter w, System.Collections.Specialized.NameValueCollection formularz, string uzytkownik, string idZadania, string wystawca, string odbiorca, string adresat)
        {
            var teraz = DateTime.UtcNow;
            w.WriteStartElement("saml", "Assertion", Asercja);
            w.WriteAttributeString("ID", NoweId());
            w.WriteAttributeString("Version", "2.0");
            w.WriteAttributeString("IssueInstant", Czas(teraz));
            w.WriteElementString("saml", "Issuer", Asercja, wystawca);

            w.WriteStartElement("saml", "Subject", Asercja);
            w.WriteElementString("saml", "NameID", Asercja, uzytkownik);
            w.WriteStartElement("saml", "SubjectConfirmation", Asercja);
            w.WriteAttributeString("Method", "urn:oasis:names:tc:SAML:2.0:cm:bearer");
            w.WriteStartElement("saml", "SubjectConfirmationData", Asercja);
            w.WriteAttributeString("NotOnOrAfter", Czas(teraz + CzasWaznosci));
            w.WriteAttributeString("Recipient", adresat);
            w.WriteAttributeString("InResponseTo", idZadania);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();

            w.WriteStartElement("saml", "Conditions", Asercja);
            w.WriteAttributeString("NotBefore", Czas(teraz));
            w.WriteAttributeString("NotOnOrAfter", Czas(teraz + CzasWaznosci));
            if (odbiorca != null)
            {
                w.WriteStartElement("saml", "AudienceRestriction", Asercja);
                w.WriteElementString("saml", "Audience", Asercja, odbiorca);
                w.WriteEndElement();
            }
            w.WriteEndElement();

            var atrybuty = formularz.AllKeys.Where(k => k != null && k != "SAMLRequest" && k != "uzytkownik").ToList();
            if (atrybuty.Count > 0)
            {
                w.WriteStartElement("saml", "AttributeStatement", Asercja);
                foreach (var nazwa in atrybuty)
                {
                    var wartosci = formularz.GetValues(nazwa).Where(v => !string.IsNullOrEmpty(v)).ToList();
                    if (wartosci.Count == 0)
                        continue;
                    w.WriteStartElement("saml", "Attribute", Asercja);
                    w.WriteAttributeString("Name", nazwa);
                    foreach (var wartosc in wartosci)
                        w.WriteElementString("saml", "AttributeValue", Asercja, wartosc);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>The message posted to <paramref name="adres"/> by a self-submitting form (HTTP-POST binding).</summary>
        private static void Wyslij(HttpContext context, string xml, string adres)
        {
            context.Response.ContentType = "text/html";
            context.Response.Write("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(adres)
                + "\"><input type=\"hidden\" name=\"SAMLResponse\" value=\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(xml))
                + "\"/><noscript><input type=\"submit\" value=\"Dalej\"/></noscript></form></body></html>");
        }

        private static void Formularz(HttpContext context, string zadanieBase64, string wystawcaZadania)
        {
            context.Response.ContentType = "text/html";
            context.Response.Write("<html><head><meta charset=\"utf-8\"/><title>Logowanie (stand-in)</title></head><body><h1>Logowanie do "
                + HttpUtility.HtmlEncode(wystawcaZadania) + "</h1><form method=\"post\"><input type=\"hidden\" name=\"SAMLRequest\" value=\""
                + HttpUtility.HtmlAttributeEncode(zadanieBase64) + "\"/><p>Użytkownik: <input name=\"uzytkownik\"/></p>"
                + "<p>Rola: <input name=\"Rola\"/></p><p>Teryt: <input name=\"Teryt\"/></p><p><input type=\"submit\" value=\"Zaloguj\"/></p></form></body></html>");
        }

        private static void Odmow(HttpContext context, string komunikat)
        {
            context.Response.StatusCode = 400;
            context.Response.ContentType = "text/plain";
            context.Response.Write(komunikat);
        }

        private static string NoweId()
        {
            return "_" + Guid.NewGuid().ToString("N");
        }

        private static string Czas(DateTime czas)
        {
            return XmlConvert.ToString(czas, XmlDateTimeSerializationMode.Utc);
        }
    }
}
