using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Certificates for signing notifications: serial number and name. Only those installed in the
    /// user's or machine's personal store with a private key are offered when registering.
    /// </summary>
    public class OknoCertyfikatow : OknoListy
    {
        public OknoCertyfikatow() : base("Certyfikaty do podpisu zawiadomień", "Numer seryjny", "Nazwa") { }

        public void UstawListeCertyfikatow(Dictionary<string, string> lista) { UstawListe(lista); }

        public Dictionary<string, string> PobierzListeCertyfikatow() { return PobierzListe(); }
    }
}
