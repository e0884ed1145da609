/*
 * Each call on this class runs the whole exchange in-process: it hosts the service type given to
 * the constructor on a named-pipe endpoint, opens a client channel to it, attaches the test user
 * name as a message header and forwards the request. All three operations follow the same order:
 * create and open the host, build the channel factory, create the proxy, open an
 * OperationContextScope, add the header and call. The using blocks then dispose the scope, factory
 * and host in reverse order. Host and client must agree on HostUri and GetBinding for the channel
 * to connect.
 */
using System;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Pelrenor.JALLANIA.Broker.Definicje.Testy
{
	/// <summary>
	/// Wewnętrzna usługa zawiadomień na potrzeby testów
	/// </summary>
	public class Zawiadomienie : IZawiadomienie
	{
		/// <summary>
		/// URI hosta
		/// </summary>
		internal static String HostUri = "net.pipe://localhost/dummy";

		/// <summary>
		/// Typ klasy której będzie tworzyć obiekt usługa
		/// </summary>
		private readonly Type _typKlasyImplementujacejUsluge;

		/// <summary>
		/// Nazwa testowego użytkownika, która jest wysyłana w nagłówku żądania WCF
		/// </summary>
		private readonly string _nazwaTestowegoUzytkownika;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="typKlasyImplementujacejUsluge">Typ klasy, z której nalezy utworzyc obiekt usługa</param>
		/// <param name="nazwaUzytkownikaTestowego">Nazwa testowego użytkownika</param>
		public Zawiadomienie(Type typKlasyImplementujacejUsluge, string nazwaUzytkownikaTestowego)
		{
			_typKlasyImplementujacejUsluge = typKlasyImplementujacejUsluge;
			_nazwaTestowegoUzytkownika = nazwaUzytkownikaTestowego;
		}

		/// <summary>
		/// The host is opened before the proxy is created so that the pipe endpoint already listens
		/// when the call goes out.
		/// </summary>
		public PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania)
		{
			using (ServiceHost host = CreateHost())
			{
				host.Open();

				using (var factory = GetChannelFactory())
				{
					IZawiadomienie proxy = factory.CreateChannel();
					using (new OperationContextScope((IContextChannel)proxy))
					{
						// The header goes inside the OperationContextScope built over this proxy,
						// because OperationContext.Current then refers to that channel's outgoing
						// context. The header name is "NazwaUzytkownika" with an empty namespace.
						OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
						return proxy.PobierzInformacjeOZawiadomieniu(pobierzInformacjeOZawiadomieniuObiektZapytania);
					}
				}
			}
		}

		/// <summary>
		/// Same host, channel and header sequence as PobierzInformacjeOZawiadomieniu, forwarding
		/// the package request.
		/// </summary>
		public PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania)
		{
			using (ServiceHost host = CreateHost())
			{
				host.Open();

				using (var factory = GetChannelFactory())
				{
					IZawiadomienie proxy = factory.CreateChannel();
					using (new OperationContextScope((IContextChannel)proxy))
					{
						OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
						return proxy.PobierzPaczkeZawiadomienia(pobierzPaczkeZawiadomieniaObiektZapytania);
					}
				}
			}
		}

		/// <summary>
		/// Same host, channel and header sequence, forwarding the system information request.
		/// </summary>
		public PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania)
		{
			using (ServiceHost host = CreateHost())
			{
				host.Open();

				using (var factory = GetChannelFactory())
				{
					IZawiadomienie proxy = factory.CreateChannel();
					using (new OperationContextScope((IContextChannel)proxy))
					{
						OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
						return proxy.PobierzInformacjeOSystemie(pobierzInformacjeOSystemieObiektZapytania);
					}
				}
			}
		}

		/// <summary>
		/// The factory uses the same binding and address as the endpoint in CreateHost, so the
		/// client reaches that host.
		/// </summary>
		internal static ChannelFactory<IZawiadomienie> GetChannelFactory()
		{
			var factory = new ChannelFactory<IZawiadomienie>(GetBinding(), GetEndpointAddress());
			return factory;
		}

		internal ServiceHost CreateHost()
		{
			// ServiceHost creates instances of the type passed to the constructor to serve the
			// calls.
			var host = new ServiceHost(_typKlasyImplementujacejUsluge);
			Uri baseAddress = new Uri(HostUri);
			host.AddServiceEndpoint(typeof(IZawiadomienie), GetBinding(), baseAddress);
			return host;
		}

		internal static EndpointAddress GetEndpointAddress()
		{
			return new EndpointAddress(HostUri);
		}

		internal static Binding GetBinding()
		{
			NamedPipeTransportBindingElement namedPipeTransportBindingElement = new NamedPipeTransportBindingElement();
			// Raising the received-message quota to int.MaxValue keeps large replies from being
			// rejected by the default limit.
			namedPipeTransportBindingElement.MaxReceivedMessageSize = int.MaxValue;

			TextMessageEncodingBindingElement textMessageEncodingBindingElement = new TextMessageEncodingBindingElement();

			// CustomBinding takes the encoding element first and the transport element last.
			return new CustomBinding(textMessageEncodingBindingElement, namedPipeTransportBindingElement);
		}

		internal static void Close(ServiceHost host)
		{
			// A null host is ignored.
			if (host != null)
			{
				host.Close();
				host = null;
			}
		}
	}
}
