using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Land-register (KW) departments, the addressees of notifications to NKW: code and name.
    /// </summary>
    public class OknoWydzialowKsiagWieczystych : OknoListy
    {
        public OknoWydzialowKsiagWieczystych() : base("Wydziały Ksiąg Wieczystych", "Kod wydziału", "Nazwa") { }

        public void UstawListeWydzialowKsiagWieczystych(Dictionary<string, string> lista) { UstawListe(lista); }

        public Dictionary<string, string> PobierzListeWydzialowKsiagWieczystych() { return PobierzListe(); }
    }
}
