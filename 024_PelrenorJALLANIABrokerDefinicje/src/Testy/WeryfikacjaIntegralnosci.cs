/*
 * Gives tests the IWeryfikacjaIntegralnosci operations while sending each call through an
 * in-process WCF host for the configured service type. Each public method opens a host from
 * CreateHost at HostUri and builds a client from GetChannelFactory with the matching GetBinding
 * and GetEndpointAddress. Under an OperationContextScope it adds a NazwaUzytkownika header
 * carrying the test user name, then forwards its argument and returns the service's reply. The
 * using blocks then dispose scope, factory and host, so every call starts with a new host and
 * nothing but the constructor fields and HostUri carries over.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;



namespace Pelrenor.JALLANIA.Broker.Definicje.Testy
{
  /// <summary>
  /// Same pattern as RaportyJallania, for IWeryfikacjaIntegralnosci. Here each method repeats the host,
  /// factory and header steps inline.
  /// </summary>
  public class WeryfikacjaIntegralnosci : IWeryfikacjaIntegralnosci
  {
    /// <summary>
    /// Handed to ServiceHost without a check; an unsuitable type only fails when CreateHost or Open
    /// runs.
    /// </summary>
    private readonly Type _typKlasyImplementujacejUsluge;
    private readonly String _nazwaTestowegoUzytkownika;


    public WeryfikacjaIntegralnosci(Type typKlasyImplementujacejUsluge, String nazwaUzytkownikaTestowego)
    {
      _typKlasyImplementujacejUsluge = typKlasyImplementujacejUsluge;
      _nazwaTestowegoUzytkownika = nazwaUzytkownikaTestowego;
    }


    /// <summary>
    /// Host and client must agree on this URI for the request to arrive; it is static and writable,
    /// so a change applies to every instance.
    /// </summary>
    internal static string HostUri = "net.pipe://localhost/dummy";

    /// <summary>
    /// Sends daneTestowe to the service unchanged and returns its string reply; it is the only
    /// operation here with plain string input and output.
    /// </summary>
    public string CzyDziala(string daneTestowe)
    {
      using (var host = this.CreateHost())
      {
        // The host must be listening before the channel below sends anything, or the pipe call
        // finds no endpoint.
        host.Open();
        
        using (ChannelFactory<IWeryfikacjaIntegralnosci> channelFactory = GetChannelFactory())
        {
          var proxy = (IWeryfikacjaIntegralnosci)channelFactory.CreateChannel();
          // Binds OperationContext.Current to this channel so the header added next goes out with
          // the request; ChannelFactory channels implement IContextChannel, which makes the cast
          // valid.
          using (new OperationContextScope((IContextChannel)proxy))
          {
            // Header name NazwaUzytkownika, empty namespace, value taken from the constructor's
            // user name.
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            return proxy.CzyDziala(daneTestowe);
          }
        }
      }
    }

    public ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IWeryfikacjaIntegralnosci> channelFactory = GetChannelFactory())
        {
          var proxy = (IWeryfikacjaIntegralnosci)channelFactory.CreateChannel();
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            // The reply is taken before the using blocks dispose scope, factory and host in
            // reverse order; an exception from the call propagates after that cleanup.
            return proxy.ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania);
          }
        }
      }
    }

    public PobierzInformacjeOZleceniuObiektOdpowiedzi PobierzInformacjeOZleceniu(PobierzInformacjeOZleceniuObiektZapytania pobierzInformacjeOZleceniuObiektZapytania)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IWeryfikacjaIntegralnosci> channelFactory = GetChannelFactory())
        {
          var proxy = (IWeryfikacjaIntegralnosci)channelFactory.CreateChannel();
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            return proxy.PobierzInformacjeOZleceniu(pobierzInformacjeOZleceniuObiektZapytania);
          }
        }
      }
    }

    public PobierzInformacjeOZleceniachObiektOdpowiedzi PobierzInformacjeOZleceniach(PobierzInformacjeOZleceniachObiektZapytania pobierzInformacjeOZleceniachObiektZapytania)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IWeryfikacjaIntegralnosci> channelFactory = GetChannelFactory())
        {
          var proxy = (IWeryfikacjaIntegralnosci)channelFactory.CreateChannel();
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            return proxy.PobierzInformacjeOZleceniach(pobierzInformacjeOZleceniachObiektZapytania);
          }
        }
      }
    }

    public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IWeryfikacjaIntegralnosci> channelFactory = GetChannelFactory())
        {
          var proxy = (IWeryfikacjaIntegralnosci)channelFactory.CreateChannel();
          using (new OperationContextScope((IContextChannel)proxy))
          {
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            return proxy.PobierzRaportNiezgodnosci(pobierzRaportNiezgodnosciObiektZapytania);
          }
        }
      }
    }

    internal static ChannelFactory<IWeryfikacjaIntegralnosci> GetChannelFactory()
    {
      return new ChannelFactory<IWeryfikacjaIntegralnosci>(WeryfikacjaIntegralnosci.GetBinding(), GetEndpointAddress());
    }

    internal ServiceHost CreateHost()
    {
      // Builds an unopened host; each public method opens it and releases it through using.
      var host = new ServiceHost(_typKlasyImplementujacejUsluge);

      var address = new Uri(HostUri);
      host.AddServiceEndpoint(typeof(IWeryfikacjaIntegralnosci), WeryfikacjaIntegralnosci.GetBinding(), address);

      return host;
    }

    internal static EndpointAddress GetEndpointAddress()
    {
      return new EndpointAddress(HostUri);
    }

    internal static Binding GetBinding()
    {
      var transport = new NamedPipeTransportBindingElement();
      // The client uses the same binding, so large replies are accepted up to int.MaxValue bytes
      // instead of the default 65536.
      transport.MaxReceivedMessageSize = int.MaxValue;
      var encoding = new TextMessageEncodingBindingElement();
      // CustomBinding expects the transport as its last element, below the encoding.
      return new CustomBinding(encoding, transport);
    }

    internal static void Close(ServiceHost host)
    {
      if (host != null)
      {
        host.Close();
        // Affects only this parameter; the caller's variable still references the closed host.
        host = null;
      }
    }
  }
}
