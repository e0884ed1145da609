/*
 * Carries a caller's identity and system fields and resolves the authenticated user name for a
 * service call. It tries an HTTP request header first, when a web operation context exists, and
 * then a SOAP message header of the same name in the empty namespace.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Pelrenor.JALLANIA.Broker.Definicje.Wspolne
{
    public class Uzytkownik
    {
        public string TozsamoscG2 { get; set; }

        public string IdentyfikatorSystemu { get; set; }

        public ETypSystemu TypSystemu { get; set; }

        public static string PobierzNazweUzytkownika(OperationContext kontekstOperacji)
        {
            try
            {
                string nazwaUzytkownik = "NazwaUzytkownika";
                String nazwa = null;

                // Any InvalidOperationException from the HTTP lookup is swallowed, so the SOAP
                // header is still tried.
                if (WebOperationContext.Current != null)
                {
                    try
                    {
                        nazwa = WebOperationContext.Current.IncomingRequest.Headers.Get(nazwaUzytkownik);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }


                if (String.IsNullOrEmpty(nazwa))
                {
                    nazwa = kontekstOperacji.IncomingMessageHeaders.GetHeader<string>(nazwaUzytkownik, "");
                }

                if (String.IsNullOrEmpty(nazwa))
                {
                    throw Definicje.Wspolne.Wyjatek.BrakNazwyUwierzytelnionegoUzytkownika();
                }

                return nazwa;
            }
            catch (MessageHeaderException)
            {
                // A missing or duplicated SOAP header makes GetHeader throw, and that is mapped to
                // the same code 001 fault as an empty name.
                throw Definicje.Wspolne.Wyjatek.BrakNazwyUwierzytelnionegoUzytkownika();
            }
        }
    }
}
