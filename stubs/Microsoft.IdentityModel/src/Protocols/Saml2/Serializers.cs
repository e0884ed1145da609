// Stand-in for the message serializers of WIF's SAML 2.0 extension (Microsoft.IdentityModel.Protocols.Saml2):
// SAML 2.0 protocol XML, and the HTTP-POST binding that carries it in a self-submitting form.
using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Web;

namespace Microsoft.IdentityModel.Protocols.Saml2
{
    /// <summary>Writes and reads AuthnRequest, Response (its assertion through the token handlers), LogoutRequest and LogoutResponse.</summary>
    public class Saml2ProtocolSerializer
    {
        private readonly SecurityTokenHandlerCollection _tokenHandlers;

        /// <param name="tokenHandlers">Handlers of the assertions; null: the service configuration's.</param>
        /// <param name="serviceTokenResolver">The service's own tokens.</param>
        public Saml2ProtocolSerializer(SecurityTokenHandlerCollection tokenHandlers, SecurityTokenResolver serviceTokenResolver)
        {
            _tokenHandlers = tokenHandlers;
            ServiceTokenResolver = serviceTokenResolver;
        }

        public SecurityTokenResolver ServiceTokenResolver { get; private set; }

        private SecurityTokenHandlerCollection TokenHandlers
        {
            get { return _tokenHandlers ?? FederatedAuthentication.ServiceConfiguration.SecurityTokenHandlers; }
        }

        public void WriteMessage(XmlWriter writer, Saml2Message message)
        {
            var name = message is AuthenticationRequest ? "AuthnRequest" : message is Response ? "Response" : message is LogoutRequest ? "LogoutRequest" : "LogoutResponse";
            writer.WriteStartElement("samlp", name, Constants.Namespace);
            writer.WriteAttributeString("ID", message.Id.Value);
            writer.WriteAttributeString("Version", "2.0");
            writer.WriteAttributeString("IssueInstant", Saml2SecurityTokenHandler.Time(message.IssueInstant));
            if (message.Destination != null)
                writer.WriteAttributeString("Destination", message.Destination.OriginalString);
            var request = message as AuthenticationRequest;
            if (request != null && request.AssertionConsumerServiceUrl != null)
                writer.WriteAttributeString("AssertionConsumerServiceURL", request.AssertionConsumerServiceUrl.OriginalString);
            var response = message as StatusResponse;
            if (response != null && response.InResponseTo != null)
                writer.WriteAttributeString("InResponseTo", response.InResponseTo.Value);
            if (message.Issuer != null)
                writer.WriteElementString("saml", "Issuer", Saml2SecurityTokenHandler.Namespace, message.Issuer.Value);
            var logoutRequest = message as LogoutRequest;
            if (logoutRequest != null)
                writer.WriteElementString("saml", "NameID", Saml2SecurityTokenHandler.Namespace, logoutRequest.NameId.Value);
            var signOnResponse = message as Response;
            if (signOnResponse != null && signOnResponse.Token != null)
                TokenHandlers[signOnResponse.Token].WriteToken(writer, signOnResponse.Token);
            writer.WriteEndElement();
        }

        public Saml2Message ReadMessage(XmlReader reader)
        {
            reader.MoveToContent();
            Saml2Message message;
            switch (reader.LocalName)
            {
                case "AuthnRequest": message = new AuthenticationRequest(); break;
                case "Response": message = new Response(); break;
                case "LogoutResponse": message = new LogoutResponse(); break;
                case "LogoutRequest": message = null; break;
                default: throw new XmlException("Not a SAML 2.0 protocol message: <" + reader.LocalName + ">.");
            }
            var id = reader.GetAttribute("ID");
            var issueInstant = reader.GetAttribute("IssueInstant");
            var destination = reader.GetAttribute("Destination");
            var consumer = reader.GetAttribute("AssertionConsumerServiceURL");
            var inResponseTo = reader.GetAttribute("InResponseTo");
            string issuer = null, nameId = null;
            System.IdentityModel.Tokens.SecurityToken token = null;
            if (!reader.IsEmptyElement)
            {
                reader.ReadStartElement();
                while (reader.MoveToContent() == XmlNodeType.Element)
                {
                    if (reader.LocalName == "Issuer")
                        issuer = reader.ReadElementContentAsString();
                    else if (reader.LocalName == "NameID")
                        nameId = reader.ReadElementContentAsString();
                    else if (TokenHandlers.CanReadToken(reader))
                        token = TokenHandlers.ReadToken(reader);
                    else
                        reader.Skip();
                }
            }
            if (message == null)
                message = new LogoutRequest(nameId == null ? null : new Saml2NameIdentifier(nameId));
            message.Id = new Saml2Id(id);
            message.IssueInstant = DateTime.Parse(issueInstant, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal);
            message.Destination = destination == null ? null : new Uri(destination);
            message.Issuer = issuer == null ? null : new Saml2NameIdentifier(issuer);
            if (message is AuthenticationRequest && consumer != null)
                ((AuthenticationRequest)message).AssertionConsumerServiceUrl = new Uri(consumer);
            if (message is StatusResponse && inResponseTo != null)
                ((StatusResponse)message).InResponseTo = new Saml2Id(inResponseTo);
            if (message is Response && token != null)
                ((Response)message).Token = token;
            return message;
        }
    }
}

namespace Microsoft.IdentityModel.Protocols.Saml2
{
    /// <summary>The state kept with an outgoing request (e.g. the page to return to), taken back with the answer to it.</summary>
    public class RequestStateStorage
    {
        private readonly Dictionary<string, string> _states = new Dictionary<string, string>();

        public void Save(string requestId, string state)
        {
            lock (_states)
                _states[requestId] = state;
        }

        public string Take(string requestId)
        {
            lock (_states)
            {
                string state;
                if (!_states.TryGetValue(requestId, out state))
                    return null;
                _states.Remove(requestId);
                return state;
            }
        }
    }

    public abstract class BindingSerializer
    {
        public RequestStateStorage RequestStateStorage { get; set; }

        /// <summary>Sends the message to its endpoint through the response; the container's state is kept for the answer.</summary>
        public abstract void Serialize(HttpResponse response, OutgoingMessageContainer container);

        /// <summary>The message the request carries, with the state kept for the request it answers; null when it carries none.</summary>
        public abstract MessageContainer Deserialize(HttpRequest request);
    }

    /// <summary>HTTP-POST binding: the message, Base64 in the form field SAMLRequest or SAMLResponse, posted by a self-submitting form.</summary>
    public class HttpPostBindingSerializer : BindingSerializer
    {
        private readonly Saml2ProtocolSerializer _serializer;

        public HttpPostBindingSerializer(Saml2ProtocolSerializer serializer)
        {
            _serializer = serializer;
            RequestStateStorage = new RequestStateStorage();
        }

        public override void Serialize(HttpResponse response, OutgoingMessageContainer container)
        {
            var message = container.Message;
            if (container.State != null)
                RequestStateStorage.Save(message.Id.Value, container.State);
            var xml = new StringBuilder();
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
                _serializer.WriteMessage(writer, message);
            var field = message is StatusResponse ? "SAMLResponse" : "SAMLRequest";
            response.ContentType = "text/html";
            response.Write("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\""
                + HttpUtility.HtmlAttributeEncode(container.Endpoint.Location.AbsoluteUri) + "\"><input type=\"hidden\" name=\"" + field + "\" value=\""
                + Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.ToString())) + "\"/><noscript><input type=\"submit\" value=\"Continue\"/></noscript></form></body></html>");
        }

        public override MessageContainer Deserialize(HttpRequest request)
        {
            var encoded = request.Form["SAMLResponse"] ?? request.Form["SAMLRequest"];
            if (string.IsNullOrEmpty(encoded))
                return null;
            Saml2Message message;
            using (var reader = XmlReader.Create(new MemoryStream(Convert.FromBase64String(encoded))))
                message = _serializer.ReadMessage(reader);
            var container = new MessageContainer(message, null, null);
            var response = message as StatusResponse;
            if (response != null && response.InResponseTo != null)
                container.State = RequestStateStorage.Take(response.InResponseTo.Value);
            return container;
        }
    }

    public static class BindingSerializers
    {
        private static readonly Dictionary<Uri, BindingSerializer> Serializers = new Dictionary<Uri, BindingSerializer>
        {
            { Constants.ProtocolBindings.HttpPost, new HttpPostBindingSerializer(new Saml2ProtocolSerializer(null, null)) }
        };

        public static BindingSerializer GetSerializer(Uri binding)
        {
            lock (Serializers)
                return Serializers[binding];
        }

        public static void SetSerializer(Uri binding, BindingSerializer serializer)
        {
            lock (Serializers)
                Serializers[binding] = serializer;
        }
    }
}
