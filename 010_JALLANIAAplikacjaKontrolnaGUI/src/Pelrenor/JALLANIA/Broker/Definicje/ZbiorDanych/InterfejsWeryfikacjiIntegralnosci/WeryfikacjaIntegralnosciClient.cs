using System.Diagnostics;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WeryfikacjaIntegralnosciClient : System.ServiceModel.ClientBase<IWeryfikacjaIntegralnosci>, IWeryfikacjaIntegralnosci {
        
        public WeryfikacjaIntegralnosciClient() {
        }
        
        public WeryfikacjaIntegralnosciClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WeryfikacjaIntegralnosciClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WeryfikacjaIntegralnosciClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WeryfikacjaIntegralnosciClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string CzyDziala(string daneTestowe) {
            return base.Channel.CzyDziala(daneTestowe);
        }
        
        public System.Threading.Tasks.Task<string> CzyDzialaAsync(string daneTestowe) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CzyDziala(daneTestowe));
        }
        
        public ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania) {
            return base.Channel.ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania);
        }
        
        public System.Threading.Tasks.Task<ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi> ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychAsync(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania));
        }
        
        public PobierzInformacjeOZleceniuObiektOdpowiedzi PobierzInformacjeOZleceniu(PobierzInformacjeOZleceniuObiektZapytania pobierzInformacjeOZleceniuObiektZapytania) {
            return base.Channel.PobierzInformacjeOZleceniu(pobierzInformacjeOZleceniuObiektZapytania);
        }
        
        public System.Threading.Tasks.Task<PobierzInformacjeOZleceniuObiektOdpowiedzi> PobierzInformacjeOZleceniuAsync(PobierzInformacjeOZleceniuObiektZapytania pobierzInformacjeOZleceniuObiektZapytania) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PobierzInformacjeOZleceniu(pobierzInformacjeOZleceniuObiektZapytania));
        }
        
        public PobierzInformacjeOZleceniachObiektOdpowiedzi PobierzInformacjeOZleceniach(PobierzInformacjeOZleceniachObiektZapytania pobierzInformacjeOZleceniachObiektZapytania) {
            return base.Channel.PobierzInformacjeOZleceniach(pobierzInformacjeOZleceniachObiektZapytania);
        }
        
        public System.Threading.Tasks.Task<PobierzInformacjeOZleceniachObiektOdpowiedzi> PobierzInformacjeOZleceniachAsync(PobierzInformacjeOZleceniachObiektZapytania pobierzInformacjeOZleceniachObiektZapytania) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PobierzInformacjeOZleceniach(pobierzInformacjeOZleceniachObiektZapytania));
        }
        
        public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania) {
            return base.Channel.PobierzRaportNiezgodnosci(pobierzRaportNiezgodnosciObiektZapytania);
        }
        
        public System.Threading.Tasks.Task<PobierzRaportNiezgodnosciObiektOdpowiedzi> PobierzRaportNiezgodnosciAsync(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.PobierzRaportNiezgodnosci(pobierzRaportNiezgodnosciObiektZapytania));
        }
    }
}
