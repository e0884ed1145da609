#pragma warning disable 1591

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli", ConfigurationName="Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli.IWynikiKo" +
        "ntroli")]
    public interface IWynikiKontroli
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/CzyDziala", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/CzyDziala" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/CzyDziala" +
            "WyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        string CzyDziala(string daneTestowe);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/CzyDziala", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/CzyDziala" +
            "Response")]
        System.Threading.Tasks.Task<string> CzyDzialaAsync(string daneTestowe);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/ZarejestrujWynikiK" +
            "ontroli", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/ZarejestrujWynikiK" +
            "ontroliResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Pelrenor.JALLANIA.Broker.Definicje.Wspolne.Wyjatek), Action="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/ZarejestrujWynikiK" +
            "ontroliWyjatekFault", Name="Wyjatek", Namespace="pl.gov.talbedex.jallania.wspolne")]
        ZarejestrujWynikiKontroliObiektOdpowiedzi ZarejestrujWynikiKontroli(ZarejestrujWynikiKontroliObiektZapytania pPaczkaWynikowKontroli);
        
        [System.ServiceModel.OperationContractAttribute(Action="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/ZarejestrujWynikiK" +
            "ontroli", ReplyAction="pl.gov.talbedex.jallania.zbiordanych.wynikikontroli/IWynikiKontroli/ZarejestrujWynikiK" +
            "ontroliResponse")]
        System.Threading.Tasks.Task<ZarejestrujWynikiKontroliObiektOdpowiedzi> ZarejestrujWynikiKontroliAsync(ZarejestrujWynikiKontroliObiektZapytania pPaczkaWynikowKontroli);
    }
}
