/*
 * Lets a test call the notification-sender operations through the real WCF pipeline without an
 * external service. Each interface method builds an in-process ServiceHost for the given
 * implementation type on a named-pipe address, opens a client channel to that same address,
 * attaches the user-name header and forwards the call to the proxy. Host and client both use
 * HostUri and two separately built but identical bindings from GetBinding, which is what lets them
 * connect. Every call repeats the whole cycle of opening the host, opening the factory, calling,
 * then disposing in reverse order, so nothing is kept between calls.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;

namespace Pelrenor.JALLANIA.Broker.Definicje.Testy
{
    /// <summary>
    /// Implements the same contract it hosts, so a test can use it wherever INadawcaZawiadomien is
    /// expected while each method actually runs the service type over the pipe.
    /// </summary>
    public class NadawcaZawiadomien : INadawcaZawiadomien
    {
        /// <summary>
        /// Service class handed to ServiceHost on every call. It is only used in CreateHost, so a
        /// wrong type surfaces on the first method call rather than in the constructor. It must
        /// implement INadawcaZawiadomien, or adding the endpoint fails.
        /// </summary>
        private readonly Type _typKlasyImplementujacejUsluge;
        /// <summary>
        /// Value sent in the NazwaUzytkownika message header of every call, including the
        /// operations that take no request object.
        /// </summary>
        private readonly string _nazwaTestowegoUzytkownika;
        /// <summary>
        /// Only stores both arguments; no host or channel exists until one of the methods below is
        /// called.
        /// </summary>
        public NadawcaZawiadomien(Type typKlasyImplementujacejUsluge, string nazwaUzytkownikaTestowego)
        {
            _typKlasyImplementujacejUsluge = typKlasyImplementujacejUsluge;
            _nazwaTestowegoUzytkownika = nazwaUzytkownikaTestowego;
        }

        /// <summary>
        /// Static and not readonly, so changing it redirects every later host and client of this
        /// class. CreateHost and GetEndpointAddress both read it on each call, which keeps the
        /// listening address and the calling address equal.
        /// </summary>
        internal static string HostUri = "net.pipe://localhost/dummy";
        /// <summary>
        /// Forwards one registration request through a freshly opened host and proxy and returns
        /// the service's answer. Every other operation below follows these same steps with a
        /// different target method.
        /// </summary>
        public RejestrujZawiadomienieObiektOdpowiedzi RejestrujZawiadomienie(RejestrujZawiadomienieObiektZapytania rejestrujZawiadomienieObiektZapytania)
        {
            // The host is disposed, which closes it, when this block ends, whether after the
            // result is obtained or because the call threw. That frees the pipe address for the
            // next call.
            using (ServiceHost host = CreateHost())
            {
                // The host must be open before the proxy is called, otherwise nothing is listening
                // on the pipe address.
                host.Open();
                // Client side, built from its own GetBinding instance and the endpoint address
                // taken from HostUri. It is disposed before the host.
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    // The proxy returned by CreateChannel also implements IContextChannel, which
                    // is why the cast on the next statement succeeds.
                    INadawcaZawiadomien target = factory.CreateChannel();
                    // The scope makes OperationContext.Current refer to this proxy's context, so
                    // headers added below go out with calls made through the proxy while the scope
                    // is alive.
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        // Header named NazwaUzytkownika with an empty namespace; whatever reads it
                        // on the service side must look it up with exactly that name and
                        // namespace.
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));

                        // The reply is taken before the scope, the factory and the host are
                        // disposed, in that order.
                        return target.RejestrujZawiadomienie(rejestrujZawiadomienieObiektZapytania);

                    }
                }
            }
        }

        /// <summary>
        /// Same host-and-proxy cycle as RejestrujZawiadomienie, forwarding the remote-location
        /// request object unchanged.
        /// </summary>
        public RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi
            RejestrujZawiadomienieZeZdalnejLokalizacji(RejestrujZawiadomienieZeZdalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));

                        return target.RejestrujZawiadomienieZeZdalnejLokalizacji(rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania);

                    }
                }
            }
        }

        /// <summary>
        /// Same cycle, forwarding the local-location request object unchanged.
        /// </summary>
        public RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi
            RejestrujZawiadomienieZLokalnejLokalizacji(RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));

                        return target.RejestrujZawiadomienieZLokalnejLokalizacji(rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania);

                    }
                }
            }
        }

        /// <summary>
        /// Same cycle; the recipient-list request is passed through as given, and the reply comes
        /// back unchanged.
        /// </summary>
        public PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi
            PobierzListeAdresatowDlaTypuZawiadomienia(PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));

                        return target.PobierzListeAdresatowDlaTypuZawiadomienia(pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania);

                    }
                }
            }
        }

        /// <summary>
        /// Takes no request object, so the user-name header is the only caller data the service
        /// receives on this call.
        /// </summary>
        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi
            PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy()
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy();
                    }
                }
            }
        }

        /// <summary>
        /// Also takes no request object; the service sees only the header value from the
        /// constructor.
        /// </summary>
        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi()
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi();
                    }
                }
            }
        }

        /// <summary>
        /// Same cycle, forwarding the discrepancy-report request.
        /// </summary>
        public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PobierzRaportNiezgodnosci(pobierzRaportNiezgodnosciObiektZapytania);
                    }
                }
            }
        }

        /// <summary>
        /// Same cycle, forwarding the return-confirmation request.
        /// </summary>
        public PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektZapytania potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania);
                    }
                }
            }
        }

        /// <summary>
        /// Same cycle, forwarding the handling-completion confirmation.
        /// </summary>
        public PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi PotwierdzZakonczenieObslugiZawiadomienia(PotwierdzZakonczenieObslugiZawiadomieniaObiektZapytania potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PotwierdzZakonczenieObslugiZawiadomienia(potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania);
                    }
                }
            }
        }

        /// <summary>
        /// No request object; the header alone tells the service which user is calling.
        /// </summary>
        public PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata()
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata();

                    }
                }
            }
        }

        /// <summary>
        /// Same cycle, forwarding the removal request for the passed-to-recipient list.
        /// </summary>
        public UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania);

                    }
                }
            }
        }

        /// <summary>
        /// No request object; only the header value is sent along with the call.
        /// </summary>
        public PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata()
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata();

                    }
                }
            }
        }

        /// <summary>
        /// Same cycle, forwarding the removal request for the fetched-by-recipient list.
        /// </summary>
        public UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania)
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                using (ChannelFactory<INadawcaZawiadomien> factory = GetChannelFactory())
                {
                    INadawcaZawiadomien target = factory.CreateChannel();
                    using (OperationContextScope scope = new OperationContextScope((IContextChannel)target))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "",
                                                                                                        _nazwaTestowegoUzytkownika));
                        return target.UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania);

                    }
                }
            }
        }

        /// <summary>
        /// Creates a new factory on every call instead of caching one; the caller owns it and
        /// disposes it.
        /// </summary>
        internal static ChannelFactory<INadawcaZawiadomien> GetChannelFactory()
        {
            return new ChannelFactory<INadawcaZawiadomien>(GetBinding(), GetEndpointAddress());
        }

        /// <summary>
        /// Returns the host unopened; the caller opens it and disposes it.
        /// </summary>
        internal ServiceHost CreateHost()
        {
            // A ServiceHost built from a type creates the service instances itself, so the type
            // needs a public parameterless constructor.
            ServiceHost host = new ServiceHost(_typKlasyImplementujacejUsluge);
            Uri baseAddress = new Uri(HostUri);
            // One endpoint for the contract at HostUri, using the same binding shape as the client
            // factory; if the two bindings differed, the client and host could not communicate.
            host.AddServiceEndpoint(typeof(INadawcaZawiadomien), GetBinding(), baseAddress);

            return host;
        }

        /// <summary>
        /// Reads HostUri at call time, so it matches CreateHost as long as HostUri is not changed
        /// between the two calls.
        /// </summary>
        internal static EndpointAddress GetEndpointAddress()
        {
            return new EndpointAddress(HostUri);
        }

        /// <summary>
        /// Custom binding: text message encoding over a named-pipe transport. It is called
        /// separately for the host and for the client, so both sides get equal settings.
        /// </summary>
        internal static Binding GetBinding()
        {
            var namedPipeTransportBindingElement = new NamedPipeTransportBindingElement();
            // Raises the largest accepted incoming message from the transport's default to
            // Int32.MaxValue (2,147,483,647 bytes), so large requests or replies are not rejected
            // by size.
            namedPipeTransportBindingElement.MaxReceivedMessageSize = Int32.MaxValue;

            var textMessageEncodingBindingElement = new TextMessageEncodingBindingElement();

            // In a CustomBinding the transport element must come last, so the encoding element is
            // listed first.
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
