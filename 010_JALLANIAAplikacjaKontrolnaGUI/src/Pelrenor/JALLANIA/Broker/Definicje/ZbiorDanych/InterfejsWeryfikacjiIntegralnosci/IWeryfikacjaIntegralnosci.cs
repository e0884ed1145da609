#pragma warning disable 1591

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci", ConfigurationName="Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci.IW" +
        "eryfikacjaIntegralnosci")]
    public interface IWeryfikacjaIntegralnosci
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/CzyD" +
            "ziala", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/CzyD" +
            "zialaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/CzyD" +
            "zialaWyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        string CzyDziala(string daneTestowe);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/CzyD" +
            "ziala", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/CzyD" +
            "zialaResponse")]
        System.Threading.Tasks.Task<string> CzyDzialaAsync(string daneTestowe);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Zlec" +
            "ZadanieWeryfikacjiIntegralnosciZbioruDanych", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Zlec" +
            "ZadanieWeryfikacjiIntegralnosciZbioruDanychResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Zlec" +
            "ZadanieWeryfikacjiIntegralnosciZbioruDanychWyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Zlec" +
            "ZadanieWeryfikacjiIntegralnosciZbioruDanych", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Zlec" +
            "ZadanieWeryfikacjiIntegralnosciZbioruDanychResponse")]
        System.Threading.Tasks.Task<ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektOdpowiedzi> ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychAsync(ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania zlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniu", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniuResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniuWyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        PobierzInformacjeOZleceniuObiektOdpowiedzi PobierzInformacjeOZleceniu(PobierzInformacjeOZleceniuObiektZapytania pobierzInformacjeOZleceniuObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniu", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniuResponse")]
        System.Threading.Tasks.Task<PobierzInformacjeOZleceniuObiektOdpowiedzi> PobierzInformacjeOZleceniuAsync(PobierzInformacjeOZleceniuObiektZapytania pobierzInformacjeOZleceniuObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniach", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniachResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniachWyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        PobierzInformacjeOZleceniachObiektOdpowiedzi PobierzInformacjeOZleceniach(PobierzInformacjeOZleceniachObiektZapytania pobierzInformacjeOZleceniachObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniach", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzInformacjeOZleceniachResponse")]
        System.Threading.Tasks.Task<PobierzInformacjeOZleceniachObiektOdpowiedzi> PobierzInformacjeOZleceniachAsync(PobierzInformacjeOZleceniachObiektZapytania pobierzInformacjeOZleceniachObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzRaportNiezgodnosci", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzRaportNiezgodnosciResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzRaportNiezgodnosciWyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzRaportNiezgodnosci", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.weryfikacjaintegralnosci/IWeryfikacjaIntegralnosci/Pobie" +
            "rzRaportNiezgodnosciResponse")]
        System.Threading.Tasks.Task<PobierzRaportNiezgodnosciObiektOdpowiedzi> PobierzRaportNiezgodnosciAsync(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania);
    }
}
