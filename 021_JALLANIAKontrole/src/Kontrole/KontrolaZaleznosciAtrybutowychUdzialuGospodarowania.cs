/*
 * Prepares the table of shares in managing land for an attribute-dependency check by adding
 * ownership and subject data to it. One subject provider for the owner role is registered with
 * four subject tables and used by the ownership-share provider. A second provider for the managing
 * role then adds subject status to the result. Each step returns the table used by the next, and
 * the last one is the controlled table.
 */
using System;
using System.Data;
using JALLANIA.Kontrole.Wspolne;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Procesor kontroli zależności atrybutowych udziałów w gospodarowaniu.
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaZaleznosciAtrybutowychUdzialuGospodarowania")]
    public class KontrolaZaleznosciAtrybutowychUdzialuGospodarowania : BazowaKontrolaZaleznosciAtrybutowych
    {
        public KontrolaZaleznosciAtrybutowychUdzialuGospodarowania(string id)
            : base(id)
        {
        }

        public KontrolaZaleznosciAtrybutowychUdzialuGospodarowania(System.Xml.XmlElement controlDefinitionElement)
            : base(controlDefinitionElement)
        {
        }

        /// <summary>
        /// Nazwa kontrolowanej tabeli.
        /// </summary>
        protected override String DajNazweTabeli()
        {
            return "EGB_UdzGosNiSPLubJST";
        }

        protected override String DajNazweTabeliGlownej()
        {
            return null;
        }

        protected override DataTable DajTabele()
        {
            var tabela = this.DataSet.Tables[this.DajNazweTabeli()];
            // Without the share table there is nothing to control, so null is returned before any
            // provider is built.
            if (null == tabela) return null;

            var dostawcaPodmiotu = new DostawcaPodmiotuWlasnosci("wlasciciel");
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_osobaFiz_idObiektu", this.DataSet.Tables["EGB_OsobaFizyczna"]);
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_mal_idObiektu", this.DataSet.Tables["EGB_Malzenstwo"]);
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_podGrup_ref_IdOb", this.DataSet.Tables["EGB_PodGrup"]);
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_instytucja_idObiektu", this.DataSet.Tables["EGB_Instytucja"]);
            // The ownership shares are joined through `EGB_UdzWlas_GoNiSPLubJST` on
            // `udzGoNiSPLubJST_idObiektu`, and their owners are resolved with the provider built
            // above.
            var dostawcaUdzialuWlasnosci = new DostawcaUdzialuWlasnosci(this.DataSet.Tables["EGB_UdzWlas"], this.DataSet.Tables["EGB_UdzWlas_GoNiSPLubJST"], "udzGoNiSPLubJST_idObiektu",
                dostawcaPodmiotu);
            tabela = dostawcaUdzialuWlasnosci.DodajUdzialWlasnosci(tabela);

            // A new provider is needed because the role name differs. The group-subject key column
            // here is `Podmiot_podGrup_idObiektu`, while the owner provider uses
            // `Podmiot_podGrup_ref_IdOb`.
            dostawcaPodmiotu = new DostawcaPodmiotuWlasnosci("gospodarujacy");
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_osobaFiz_idObiektu", this.DataSet.Tables["EGB_OsobaFizyczna"]);
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_mal_idObiektu", this.DataSet.Tables["EGB_Malzenstwo"]);
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_podGrup_idObiektu", this.DataSet.Tables["EGB_PodGrup"]);
            dostawcaPodmiotu.DodajTabeleZPodmiotami("Podmiot_instytucja_idObiektu", this.DataSet.Tables["EGB_Instytucja"]);
            // Runs on the table returned by the ownership step, so both sets of added data end up
            // in the returned table.
            tabela = dostawcaPodmiotu.DodajStatusPodmiotu(tabela);

            return tabela;
        }
    }
}
