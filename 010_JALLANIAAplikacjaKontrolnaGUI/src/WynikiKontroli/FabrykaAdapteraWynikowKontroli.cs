/*
 * Chooses the control results adapter: the WCF adapter by default, or the Pusty adapter when the
 * application settings contain a BrakUslugi key.
 */
using System;
using System.Configuration;
using System.Linq;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli
{
    public static class FabrykaAdapteraWynikowKontroli
    {
        public static IAdapterWynikowKontroli UtworzAdapter()
        {
            // Only the key's presence matters, not its value.
            if (ConfigurationManager.AppSettings["BrakUslugi"] != null)
            {
                return new Pusty();
            }
            else
            {
                return new AdapterWcfWynikowKontroli();   
            }
        }

        private class Pusty : IAdapterWynikowKontroli
        {
            private static readonly TypPliku TypPliku = TypPliku.Wszystkie.First(e => e.Id == "egib_i"); 
            
            /// <summary>
            /// Login is a no-op here, so no service is contacted.
            /// </summary>
            public void Zaloguj(string login, string haslo)
            {
            }

            
            public string RejestrujWynikiKontroli(MetadaneKontroli metadaneKontroli)
            {
                throw new NotImplementedException();
            }
        }
    }
}
