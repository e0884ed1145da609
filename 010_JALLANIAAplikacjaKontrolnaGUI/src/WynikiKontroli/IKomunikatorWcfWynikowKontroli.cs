using System;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli;

namespace JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli
{
    /// <summary>
    /// Wywołuje akcję na kliencie WCF usługi wyników kontroli (danymi zalogowania lub podanymi).
    /// </summary>
    public interface IKomunikatorWcfWynikowKontroli
    {
        void Uruchom(Action<IWynikiKontroli> akcja);

        void Uruchom(string login, string haslo, Action<IWynikiKontroli> akcja);
    }
}
