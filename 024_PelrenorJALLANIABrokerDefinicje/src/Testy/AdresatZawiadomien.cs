/*
 * Lets a test call an IAdresatZawiadomien implementation through real WCF messaging rather than
 * directly. Every public operation builds a fresh ServiceHost for the configured service type and
 * opens it at HostUri. It then creates a client channel from GetChannelFactory with the same
 * binding and address, adds a NazwaUzytkownika header carrying the test user name, and returns the
 * reply. Scope, factory and host are disposed before the operation returns, so only the
 * constructor fields and the static address outlast a call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;



namespace Pelrenor.JALLANIA.Broker.Definicje.Testy
{
  public class AdresatZawiadomien : IAdresatZawiadomien
  {
    /// <summary>
    /// Service class handed to ServiceHost; it is not checked here, so an unsuitable type only
    /// fails when CreateHost or Open runs.
    /// </summary>
    private readonly Type _typKlasyImplementujacejUsluge;
    private readonly String _nazwaTestowegoUzytkownika;


    public AdresatZawiadomien(Type typKlasyImplementujacejUsluge, String nazwaUzytkownikaTestowego)
    {
      _typKlasyImplementujacejUsluge = typKlasyImplementujacejUsluge;
      _nazwaTestowegoUzytkownika = nazwaUzytkownikaTestowego;
    }


    /// <summary>
    /// The channel reaches the host only because client and host share this URI and GetBinding;
    /// being static and writable, a change affects every instance.
    /// </summary>
    internal static string HostUri = "net.pipe://localhost/dummy";

    public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata()
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IAdresatZawiadomien> channelFactory = GetChannelFactory())
        {
          var proxy = (IAdresatZawiadomien)channelFactory.CreateChannel();
          // The scope makes OperationContext.Current refer to this channel, so the header added
          // next travels with the request made inside the block; the cast holds because
          // ChannelFactory channels implement IContextChannel.
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            // The reply is obtained before the scope, factory and host are disposed, in reverse
            // order of creation.
            return proxy.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata();
          }
        }
      }
    }

    public ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi ZwrocZawiadomienieDoNadawcy(ZwrocZawiadomienieDoNadawcyObiektZapytania zwrocZawiadomienieDoNadawcyObiektZapytania)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IAdresatZawiadomien> channelFactory = GetChannelFactory())
        {
          var proxy = (IAdresatZawiadomien)channelFactory.CreateChannel();
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            return proxy.ZwrocZawiadomienieDoNadawcy(zwrocZawiadomienieDoNadawcyObiektZapytania);
          }
        }
      }
    }

    public PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IAdresatZawiadomien> channelFactory = GetChannelFactory())
        {
          var proxy = (IAdresatZawiadomien)channelFactory.CreateChannel();
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            return proxy.PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania);
          }
        }
      }
    }

    internal static ChannelFactory<IAdresatZawiadomien> GetChannelFactory()
    {
      return new ChannelFactory<IAdresatZawiadomien>(AdresatZawiadomien.GetBinding(), GetEndpointAddress());
    }

    internal ServiceHost CreateHost()
    {
      // Only builds the host; the caller must Open it before creating a channel, or the pipe has
      // no listener.
      var host = new ServiceHost(_typKlasyImplementujacejUsluge);

      var address = new Uri(HostUri);
      host.AddServiceEndpoint(typeof(IAdresatZawiadomien), AdresatZawiadomien.GetBinding(), address);

      return host;
    }

    internal static EndpointAddress GetEndpointAddress()
    {
      return new EndpointAddress(HostUri);
    }

    internal static Binding GetBinding()
    {
      var transport = new NamedPipeTransportBindingElement();
      // The client uses this binding too, so replies above the transport's default 65536-byte
      // limit are accepted, up to int.MaxValue bytes.
      transport.MaxReceivedMessageSize = int.MaxValue;
      var encoding = new TextMessageEncodingBindingElement();
      // CustomBinding needs the transport element last, below the encoding element.
      return new CustomBinding(encoding, transport);
    }

    internal static void Close(ServiceHost host)
    {
      if (host != null)
      {
        host.Close();
        // Clears only this parameter; the caller's own reference still points at the closed host.
        host = null;
      }
    }
  }
}
