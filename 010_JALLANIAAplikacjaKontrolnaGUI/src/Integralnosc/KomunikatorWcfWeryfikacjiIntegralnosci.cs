/*
 * Runs a caller-supplied action against a new WCF integrity-verification client on each call,
 * using either the stored session credentials or explicit ones. On success the client is closed;
 * on any failure it is aborted.
 */
using System;
using log4net;
using JALLANIA.AplikacjaKontrolna;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    public class KomunikatorWcfWeryfikacjiIntegralnosci : IKomunikatorWcfWeryfikacjiIntegralnosci
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(KomunikatorWcfWeryfikacjiIntegralnosci));

        public void Uruchom(Action<IWeryfikacjaIntegralnosci> akcja)
        {
            // Without a prior StatusUslugiWeryfikacjiIntegralnosci.Zalogowano call there are no
            // stored credentials, so this throws instead.
            if (!StatusUslugiWeryfikacjiIntegralnosci.CzyZalogowano)
                throw new InvalidOperationException();

            Uruchom(StatusUslugiWeryfikacjiIntegralnosci.Login, StatusUslugiWeryfikacjiIntegralnosci.Haslo, akcja);
        }

        public void Uruchom(string login, string haslo, Action<IWeryfikacjaIntegralnosci> akcja)
        {
            var klient = new WeryfikacjaIntegralnosciClient(UstawieniaSerwisow.Instance.Usluga.WeryfikacjaIntegralnosciEndpoint.Value);

            // Registers the certificate callback before any HTTPS call is made; repeated calls are
            // harmless because Aktywuj returns early after the first one.
            if (UstawieniaSerwisow.Instance.Typ.Value == ETyp.Https)
                LokalnyCertyfikat.Aktywuj();

            // This flag lets the finally block abort the channel when either the action or Close
            // throws, and the exception is still logged and rethrown.
            bool powodzenie = false;
            try
            {
                klient.ClientCredentials.UserName.UserName = login;
                klient.ClientCredentials.UserName.Password = haslo;
                
                akcja(klient);
                
                klient.Close();
                
                powodzenie = true;
            }
            catch (Exception ex)
            {
                Log.Error("Błąd komunikacji z usługą weryfikacji integralnosci", ex);
                throw;
            }
            finally  
            {
                if (!powodzenie)
                    klient.Abort();
            }
        }


    }
}
