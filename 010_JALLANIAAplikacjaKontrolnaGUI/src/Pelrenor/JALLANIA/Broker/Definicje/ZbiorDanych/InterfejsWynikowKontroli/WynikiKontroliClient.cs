using System.ServiceModel;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli {
    /// <summary>
    /// Klient WCF usługi wyników kontroli (kontrakt z 024), tworzony z nazwy punktu końcowego w App.config.
    /// </summary>
    public class WynikiKontroliClient : ClientBase<IWynikiKontroli>, IWynikiKontroli {

        public WynikiKontroliClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public string CzyDziala(string daneTestowe) {
            return base.Channel.CzyDziala(daneTestowe);
        }

        public ZarejestrujWynikiKontroliObiektOdpowiedzi ZarejestrujWynikiKontroli(ZarejestrujWynikiKontroliObiektZapytania pPaczkaWynikowKontroli) {
            return base.Channel.ZarejestrujWynikiKontroli(pPaczkaWynikowKontroli);
        }
    }
}
