/*
 * Exposes the report service contract through a WCF proxy whose every method passes its arguments
 * unchanged to the channel and returns the service's reply, with address setup left to
 * WcfClientBase.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    /// <summary>
    /// Endpoint settings come from the configuration entry BasicHttpBinding_IGeneratorRaportow,
    /// built from the interface name.
    /// </summary>
    public class BrabedexRaportyGeneratorRaportowClient : WcfClientBase<IGeneratorRaportow>, IGeneratorRaportow
    {
        public const string ServiceRelativeAddress = "Raporty/GeneratorRaportow.svc";

        public BrabedexRaportyGeneratorRaportowClient() : base(ServiceRelativeAddress) { }

        /// <summary>
        /// Here the single string replaces the relative address, while the base URL still comes
        /// from the application setting; BrabedexAdminLogowanieClient reads its one-string
        /// constructor as a base URL instead.
        /// </summary>
        public BrabedexRaportyGeneratorRaportowClient(string serviceRelativeAddress) : base(serviceRelativeAddress) { }

        /// <summary>
        /// Bypasses the application setting entirely; WcfClientBase joins the two parts.
        /// </summary>
        public BrabedexRaportyGeneratorRaportowClient(string serviceBaseUrl, string serviceRelativeAddress)
          : base(serviceBaseUrl, serviceRelativeAddress) { }

        /// <summary>
        /// pObiektyRaportu is passed through as the caller built it, together with the chosen
        /// ERaportBrabedex value.
        /// </summary>
        public ParametryRaportu PodajSzczegolyRaportu(UserSession pUserSession, ERaportBrabedex pRaport,
            DCObjectSelectionBase pObiektyRaportu)
        {
            return Channel.PodajSzczegolyRaportu(pUserSession, pRaport, pObiektyRaportu);
        }

        public string WygenerujWykazZmianDlaKrokuAutoryzacji(UserSession pUserSession, long pIdTransakcji)
        {
            return Channel.WygenerujWykazZmianDlaKrokuAutoryzacji(pUserSession, pIdTransakcji);
        }

        /// <summary>
        /// listaIdDanychOsobowych is filled from the service reply and is not assigned if the call
        /// throws.
        /// </summary>
        public string WygenerujRaport(UserSession pUserSession, ERaportBrabedex pRaport, EFormatRaport pFormatRaportu,
            List<ParametrBase> pParametryRaportu, InformacjaOUdostepnianiuDanych pInfo,
            DCObjectSelectionBase pObiektyRaportu, out List<long> listaIdDanychOsobowych)
        {
            return Channel.WygenerujRaport(pUserSession, pRaport, pFormatRaportu, pParametryRaportu, pInfo,
                pObiektyRaportu, out listaIdDanychOsobowych);
        }

        /// <summary>
        /// Unlike WygenerujRaport, this returns a WynikZlecenia and has no out list.
        /// </summary>
        public WynikZlecenia ZlecGenerowanieRaportu(UserSession pUserSession, ERaportBrabedex pRaport, EFormatRaport pFormatRaportu,
            List<ParametrBase> pParametryRaportu, InformacjaOUdostepnianiuDanych pInfo, DCObjectSelectionBase pObiektyRaportu)
        {
            return Channel.ZlecGenerowanieRaportu(pUserSession, pRaport, pFormatRaportu, pParametryRaportu, pInfo, pObiektyRaportu);
        }

        public DCQueryResult WyszukajZlecenia(UserSession pUserSession, KryteriaWyszukiwaniaZlecen kryteria)
        {
            return Channel.WyszukajZlecenia(pUserSession, kryteria);
        }

        public string OznaczRaportJakoPrzeczytany(UserSession pUserSession, long id)
        {
            return Channel.OznaczRaportJakoPrzeczytany(pUserSession, id);
        }

        /// <summary>
        /// Same as OznaczRaportJakoPrzeczytany, with an extra typPliku string passed through.
        /// </summary>
        public string OznaczRaportJakoPrzeczytanyZTypem(UserSession pUserSession, long id, string typPliku)
        {
            return Channel.OznaczRaportJakoPrzeczytanyZTypem(pUserSession, id, typPliku);
        }
    }
}
