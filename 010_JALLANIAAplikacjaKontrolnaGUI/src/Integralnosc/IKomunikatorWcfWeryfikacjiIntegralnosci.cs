using System;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    /// <summary>
    /// Wywołuje akcję na kliencie WCF usługi weryfikacji integralności (danymi zalogowania lub podanymi).
    /// </summary>
    public interface IKomunikatorWcfWeryfikacjiIntegralnosci
    {
        void Uruchom(Action<IWeryfikacjaIntegralnosci> akcja);

        void Uruchom(string login, string haslo, Action<IWeryfikacjaIntegralnosci> akcja);
    }
}
