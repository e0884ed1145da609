/*
 * Every report operation goes through WywolajUsluge, which owns the whole lifecycle of one call.
 * It opens a host for the configured service type and builds the client factory from the static
 * GetBinding and GetEndpointAddress. It then attaches the NazwaUzytkownika header for the test
 * user and hands the channel to a lambda. Each public method's lambda forwards its request and
 * stores the reply in a captured local, which the method returns. Only the two constructor fields
 * and the static HostUri persist between calls.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA.InterfejsRaportyJALLANIA;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;



namespace Pelrenor.JALLANIA.Broker.Definicje.Testy
{
  /// <summary>
  /// Test double for IRaportyJallania: each call hosts the given service type in-process on a named
  /// pipe, forwards the request through a client channel and hands back the reply.
  /// </summary>
  public class RaportyJallania : IRaportyJallania
  {
    /// <summary>
    /// Passed to ServiceHost unchecked; a type that cannot serve IRaportyJallania only fails once
    /// CreateHost or Open runs.
    /// </summary>
    private readonly Type _typKlasyImplementujacejUsluge;
    private readonly String _nazwaTestowegoUzytkownika;


    public RaportyJallania(Type typKlasyImplementujacejUsluge, string nazwaTestowegoUzytkownika)
    {
      _typKlasyImplementujacejUsluge = typKlasyImplementujacejUsluge;
      _nazwaTestowegoUzytkownika = nazwaTestowegoUzytkownika;
    }


    /// <summary>
    /// Runs akcja inside the open host, factory and operation-context scope, then disposes them in
    /// reverse order. An exception from Open or from the call reaches the caller after the using
    /// blocks have cleaned up.
    /// </summary>
    private void WywolajUsluge(Action<IRaportyJallania> akcja)
    {
      using (var host = this.CreateHost())
      {
        host.Open();
        
        using (ChannelFactory<IRaportyJallania> channelFactory = GetChannelFactory())
        {
          var proxy = (IRaportyJallania)channelFactory.CreateChannel();
          // Makes OperationContext.Current point at this channel, so the header below goes out
          // with the request made inside the block; channels from ChannelFactory implement
          // IContextChannel, so the cast holds.
          using (new OperationContextScope((IContextChannel)proxy))
          {
            // Header named NazwaUzytkownika with an empty namespace, carrying the user name given
            // to the constructor.
            OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("NazwaUzytkownika", "", _nazwaTestowegoUzytkownika));
            // The host is already open here, so the call crosses the named pipe and returns only
            // after the service replies.
            akcja.Invoke(proxy);
          }
        }
      }
    }


    /// <summary>
    /// Host and client both use this URI, which is how the channel finds the host; the other
    /// wrappers in this namespace declare the same address.
    /// </summary>
    internal static string HostUri = "net.pipe://localhost/dummy";

    internal static ChannelFactory<IRaportyJallania> GetChannelFactory()
    {
      return new ChannelFactory<IRaportyJallania>(RaportyJallania.GetBinding(), GetEndpointAddress());
    }

    /// <summary>
    /// Creates but does not open the host; WywolajUsluge opens it and disposes it through using, so
    /// the address is free again for the next call.
    /// </summary>
    internal ServiceHost CreateHost()
    {
      var host = new ServiceHost(_typKlasyImplementujacejUsluge);

      var address = new Uri(HostUri);
      host.AddServiceEndpoint(typeof(IRaportyJallania), RaportyJallania.GetBinding(), address);

      return host;
    }

    internal static EndpointAddress GetEndpointAddress()
    {
      return new EndpointAddress(HostUri);
    }

    internal static Binding GetBinding()
    {
      var transport = new NamedPipeTransportBindingElement();
      // The client side uses this binding as well, so replies above the default 65536-byte limit
      // are accepted, up to int.MaxValue bytes.
      transport.MaxReceivedMessageSize = int.MaxValue;
      var encoding = new TextMessageEncodingBindingElement();
      // Encoding sits above the transport, which CustomBinding requires to be the last element.
      return new CustomBinding(encoding, transport);
    }



    public ZlecGenerowanieWypisuZRejestruGrunktowObiektOdpowiedzi ZlecGenerowanieWypisuZRejestruGrunktow(ZlecGenerowanieWypisuZRejestruGrunktowObiektZapytania zlecGenerowanieWypisuZRejestruGrunktowObiektZapytania)
    {
      // Starts null and is set inside the lambda only when the service returns; if the call
      // throws, the exception leaves this method and odp is never returned.
      ZlecGenerowanieWypisuZRejestruGrunktowObiektOdpowiedzi odp = null; 
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieWypisuZRejestruGrunktow(zlecGenerowanieWypisuZRejestruGrunktowObiektZapytania));
      return odp;
    }

    public ZlecGenerowanieWypisuZRejestruBudynkowObiektOdpowiedzi ZlecGenerowanieWypisuZRejestruBudynkow(ZlecGenerowanieWypisuZRejestruBudynkowObiektZapytania zlecGenerowanieWypisuZRejestruBudynkowObiektZapytania)
    {
      ZlecGenerowanieWypisuZRejestruBudynkowObiektOdpowiedzi odp = null;
      // Same capture pattern as above: the lambda writes the reply into odp, read once
      // WywolajUsluge has finished.
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieWypisuZRejestruBudynkow(zlecGenerowanieWypisuZRejestruBudynkowObiektZapytania));
      return odp;
    }

    public ZlecGenerowanieWypisuZRejestruLokaliObiektOdpowiedzi ZlecGenerowanieWypisuZRejestruLokali(ZlecGenerowanieWypisuZRejestruLokaliObiektZapytania zlecGenerowanieWypisuZRejestruLokaliObiektZapytania)
    {
      ZlecGenerowanieWypisuZRejestruLokaliObiektOdpowiedzi odp = null;
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieWypisuZRejestruLokali(zlecGenerowanieWypisuZRejestruLokaliObiektZapytania));
      return odp;
    }

    public ZlecGenerowanieZbiorczejInformacjiOGruntachObiektOdpowiedzi ZlecGenerowanieZbiorczejInformacjiOGruntach(ZlecGenerowanieZbiorczejInformacjiOGruntachObiektZapytania zlecGenerowanieZbiorczejInformacjiOGruntachObiektZapytania)
    {
      ZlecGenerowanieZbiorczejInformacjiOGruntachObiektOdpowiedzi odp = null;
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieZbiorczejInformacjiOGruntach(zlecGenerowanieZbiorczejInformacjiOGruntachObiektZapytania));
      return odp;
    }

    public ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektOdpowiedzi ZlecGenerowanieZbiorczejInformacjiOBudynkach(ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektZapytania zlecGenerowanieZbiorczejInformacjiOBudynkachObiektZapytania)
    {
      ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektOdpowiedzi odp = null;
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieZbiorczejInformacjiOBudynkach(zlecGenerowanieZbiorczejInformacjiOBudynkachObiektZapytania));
      return odp;
    }

    public ZlecGenerowanieZbiorczejInformacjiOLokalachObiektOdpowiedzi ZlecGenerowanieZbiorczejInformacjiOLokalach(ZlecGenerowanieZbiorczejInformacjiOLokalachObiektZapytania zlecGenerowanieZbiorczejInformacjiOLokalachObiektZapytania)
    {
      ZlecGenerowanieZbiorczejInformacjiOLokalachObiektOdpowiedzi odp = null;
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieZbiorczejInformacjiOLokalach(zlecGenerowanieZbiorczejInformacjiOLokalachObiektZapytania));
      return odp;
    }

    public ZlecGenerowanieRaportuRozbieznosciDanychObiektOdpowiedzi ZlecGenerowanieRaportuRozbieznosciDanych(ZlecGenerowanieRaportuRozbieznosciDanychObiektZapytania zlecGenerowanieRaportuRozbieznosciDanychObiektZapytania)
    {
      ZlecGenerowanieRaportuRozbieznosciDanychObiektOdpowiedzi odp = null;
      WywolajUsluge(kanal => odp = kanal.ZlecGenerowanieRaportuRozbieznosciDanych(zlecGenerowanieRaportuRozbieznosciDanychObiektZapytania));
      return odp;
    }

    public PobierzListeWykonanychZlecenGenerowaniaRaportuObiektOdpowiedzi PobierzListeWykonanychZlecenGenerowaniaRaportu(PobierzListeWykonanychZlecenGenerowaniaRaportuObiektZapytania pobierzListeWykonanychZlecenGenerowaniaRaportuObiektZapytania)
    {
      PobierzListeWykonanychZlecenGenerowaniaRaportuObiektOdpowiedzi odp = null;
      WywolajUsluge(kanal => odp = kanal.PobierzListeWykonanychZlecenGenerowaniaRaportu(pobierzListeWykonanychZlecenGenerowaniaRaportuObiektZapytania));
      return odp;
    }

    public PobierzRaportObiektOdpowiedzi PobierzRaport(PobierzRaportObiektZapytania pobierzRaportObiektZapytania)
    {
      PobierzRaportObiektOdpowiedzi odp = null;
      // As in the other methods, odp is read only after WywolajUsluge has disposed the scope,
      // factory and host.
      WywolajUsluge(kanal => odp = kanal.PobierzRaport(pobierzRaportObiektZapytania));
      return odp;
    }
  }
}
