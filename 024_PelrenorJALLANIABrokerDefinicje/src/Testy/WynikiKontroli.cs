/*
 * Lets tests call the inspection-results service through WCF in-process. Each method opens a
 * ServiceHost for the supplied implementation type on a named-pipe address, opens a client channel
 * with a matching binding, adds the NazwaUzytkownika header and forwards the call. After each call
 * the scope, the factory and the host are disposed in reverse order, so no connection survives
 * between calls.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli;


namespace Pelrenor.JALLANIA.Broker.Definicje.Testy
{
    /// <summary>
    /// Implements the contract it hosts, so it can stand in for IWynikiKontroli in a test.
    /// </summary>
    public class WynikiKontroli : IWynikiKontroli
    {
        private readonly Type _typKlasyImplementujacejUsluge;
        private readonly string _nazwaTestowegoUzytkownika;
        public WynikiKontroli(Type typKlasyImplementujacejUsluge, string nazwaUzytkownikaTestowego)
        {
            _typKlasyImplementujacejUsluge = typKlasyImplementujacejUsluge;
            _nazwaTestowegoUzytkownika = nazwaUzytkownikaTestowego;
        }

        /// <summary>
        /// Same pipe address as the notification-sender test class, so a host of one must be closed
        /// before a host of the other opens on it.
        /// </summary>
        internal static string HostUri = "net.pipe://localhost/dummy";

        /// <summary>
        /// Sends the given text through the full host-and-proxy cycle and returns the service's
        /// reply unchanged.
        /// </summary>
        public string CzyDziala(string daneTestowe)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<IWynikiKontroli> factory = GetChannelFactory())
                {
                    IWynikiKontroli target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));

                        return target.CzyDziala(daneTestowe);

                    }
                }
            }
        }

        /// <summary>
        /// Same cycle as CzyDziala, forwarding the results package and returning the service's
        /// response.
        /// </summary>
        public ZarejestrujWynikiKontroliObiektOdpowiedzi ZarejestrujWynikiKontroli(ZarejestrujWynikiKontroliObiektZapytania pPaczkaWynikowKontroli)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<IWynikiKontroli> factory = GetChannelFactory())
                {
                    IWynikiKontroli target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));

                        return target.ZarejestrujWynikiKontroli(pPaczkaWynikowKontroli);

                    }
                }
            }
        }

        internal static ChannelFactory<IWynikiKontroli> GetChannelFactory()
        {
            return new ChannelFactory<IWynikiKontroli>(GetBinding(), GetEndpointAddress());
        }

        /// <summary>
        /// The type must implement IWynikiKontroli, or adding the endpoint fails; the host is
        /// returned unopened.
        /// </summary>
        internal ServiceHost CreateHost()
        {
            ServiceHost host = new ServiceHost(_typKlasyImplementujacejUsluge);
            Uri baseAddress = new Uri(HostUri);
            host.AddServiceEndpoint(typeof(IWynikiKontroli), GetBinding(), baseAddress);

            return host;
        }

        internal static EndpointAddress GetEndpointAddress()
        {
            return new EndpointAddress(HostUri);
        }

        /// <summary>
        /// Text encoding over named pipes with the received-message limit raised to Int32.MaxValue;
        /// host and client each get their own identical instance.
        /// </summary>
        internal static Binding GetBinding()
        {
            var namedPipeTransportBindingElement = new NamedPipeTransportBindingElement();
            namedPipeTransportBindingElement.MaxReceivedMessageSize = Int32.MaxValue;

            var textMessageEncodingBindingElement = new TextMessageEncodingBindingElement();

            Binding binding = new CustomBinding(textMessageEncodingBindingElement, namedPipeTransportBindingElement);

            return binding;
        }

        /// <summary>
        /// Closes the host when one is given; with null it does nothing.
        /// </summary>
        internal static void Close(ServiceHost host)
        {
            if (host != null)
            {
                host.Close();
                host = null;
            }
        }
    }
}
