using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Tax offices, the addressees of notifications to OP: code and name.
    /// </summary>
    public class OknoOrganyPodatkowe : OknoListy
    {
        public OknoOrganyPodatkowe() : base("Organy Podatkowe", "Kod organu", "Nazwa") { }

        public void UstawListeOrganowPodatkowych(Dictionary<string, string> lista) { UstawListe(lista); }

        public Dictionary<string, string> PobierzListeOrganowPodatkowych() { return PobierzListe(); }
    }
}
