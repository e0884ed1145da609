/*
 * Serves as the base for the service proxies here. It picks the endpoint configuration by
 * interface name, builds the address from a base URL plus a relative path, and hides Close so that
 * a faulted channel is aborted.
 */
using System;
using System.ServiceModel;
using System.Configuration;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public abstract class WcfClientBase<T> : ClientBase<T> where T : class
    {
      public static string EndpointConfigurationName
      {
        // For T = ILogowanie this yields BasicHttpBinding_ILogowanie, which must exist as a client
        // endpoint in configuration.
        get { return "BasicHttpBinding_" + typeof(T).Name; }
      }

      protected WcfClientBase(string serviceRelativeAddress)
          : base(EndpointConfigurationName, CreateFullServiceAdress(GetServiceBaseUrlFromAppSetting(), serviceRelativeAddress))
      {
      }

      protected WcfClientBase(string serviceBaseUrl, string serviceRelativeAddress)
          : base(EndpointConfigurationName, CreateFullServiceAdress(serviceBaseUrl, serviceRelativeAddress))
      {
      }

      /// <summary>Closes the channel, or aborts it when a failed call left it faulted.</summary>
      public new void Close()
      {
        if (State == CommunicationState.Faulted)
          Abort();
        else
          base.Close();
      }

      private static EndpointAddress CreateFullServiceAdress(string serviceBaseUrl, string serviceRelativeAddress)
      {
        // Needs a non-empty string. With the slash added, a base path ending in /api resolves
        // Admin/Logowanie.svc to /api/Admin/Logowanie.svc; without it, Uri resolution would
        // replace the api segment.
        if (serviceBaseUrl[serviceBaseUrl.Length - 1] != '/')
          serviceBaseUrl += "/";
        Uri uri = new Uri(new Uri(serviceBaseUrl), serviceRelativeAddress);
        return new EndpointAddress(uri);
      }

      private static string GetServiceBaseUrlFromAppSetting()
      {
        // Three literals are joined into one key. A missing key gives null, which then fails in
        // CreateFullServiceAdress.
        string appSettingKey = "Pelrenor." + "WebSolutions.Core.SDIPortal.BRABEDEX." + "ServiceBaseUrl";
        return ConfigurationManager.AppSettings.Get(appSettingKey);
      }
    }
}
