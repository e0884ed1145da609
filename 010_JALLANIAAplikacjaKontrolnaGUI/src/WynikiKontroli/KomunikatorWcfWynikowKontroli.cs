/*
 * Runs one action per call against a fresh WCF client of the control results service. It uses
 * either explicit credentials or, once logged in, those stored in StatusUslugiWynikowKontroli, and
 * it closes the client on success and aborts it on failure.
 */
using System;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli;
using log4net;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;

namespace JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli
{
    public class KomunikatorWcfWynikowKontroli : IKomunikatorWcfWynikowKontroli
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(KomunikatorWcfWynikowKontroli));

        public void Uruchom(Action<IWynikiKontroli> akcja)
        {
            // Without a prior login there are no stored credentials, so the call is refused.
            if (!StatusUslugiWynikowKontroli.CzyZalogowano)
            {
                throw new InvalidOperationException();
            }
            Uruchom(StatusUslugiWynikowKontroli.Login, StatusUslugiWynikowKontroli.Haslo, akcja);
        }

        public void Uruchom(string login, string haslo, Action<IWynikiKontroli> akcja)
        {
            var wynikiKontroliClient = new WynikiKontroliClient(UstawieniaSerwisow.Instance.Usluga.WynikiKontroliEndpoint.Value); 
            // For HTTPS, the local certificate is activated before the client is used.
            if (UstawieniaSerwisow.Instance.Typ.Value == ETyp.Https) 
                LokalnyCertyfikat.Aktywuj(); 
            var udaloSieWyslac = false;
            try
            { 
                wynikiKontroliClient.ClientCredentials.UserName.UserName = login;
                wynikiKontroliClient.ClientCredentials.UserName.Password = haslo;
                akcja(wynikiKontroliClient);
                wynikiKontroliClient.Close(); 
                // The flag is set only after Close succeeds, so an exception from the action or
                // from Close leads to Abort in finally; the exception is logged and rethrown.
                udaloSieWyslac = true; 
            }  
            catch (Exception ex)
            { 
                Log.Error("Błąd komunikacji z usługą wyników kontroli", ex);
                throw;
            }
            finally
            {
                if (!udaloSieWyslac)
                    wynikiKontroliClient.Abort(); 
            }
        }
    }
}
