/*
 * Exposes the server's search service contract on the client side: the class both extends the
 * generic WCF client base typed to that contract and implements the same contract, so callers can
 * hold it wherever the interface is expected. Both constructors hand the fixed relative service
 * path to the base, optionally with a caller-supplied base URL. Every method then passes its
 * arguments unchanged to the matching operation on the inherited Channel and returns its result.
 * The one exception is PodajObiektEgbil, which maps onto a differently named operation. No method
 * checks arguments, catches exceptions or keeps state of its own. Any failure raised by a channel
 * call therefore reaches the caller directly.
 */
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy {
    public partial class BrabedexAdminEgbilWyszukiwanieClient : WcfClientBase<global::GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil.IWyszukiwanie>, global::GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil.IWyszukiwanie {

        /// <summary>
        /// Path of the service endpoint relative to a base address; both constructors pass it to
        /// the base class, which decides how it is combined with a base URL, so changing it moves
        /// every call in this class to another endpoint.
        /// </summary>
        public const string ServiceRelativeAddress = "Egbil/Wyszukiwanie.svc";

        /// <summary>
        /// Uses only the relative path, leaving the base class to supply whatever base address it
        /// defaults to.
        /// </summary>
        public BrabedexAdminEgbilWyszukiwanieClient()
            : base(ServiceRelativeAddress) {
        }

        /// <summary>
        /// Lets the caller choose the server root; serviceBaseUrl goes to the base constructor
        /// ahead of the relative path, with no validation here.
        /// </summary>
        public BrabedexAdminEgbilWyszukiwanieClient(string serviceBaseUrl)
            : base(serviceBaseUrl, ServiceRelativeAddress) {
        }

        /// <summary>
        /// Pass-through pattern for the rest of the class: the session object travels with each
        /// call, and sorting is chosen by the caller through poleSortowania and applied on the
        /// service side, not here.
        /// </summary>
        public System.Collections.Generic.IList<DDGmina> PodajListeJednostekEwidencyjnychDlaGminy(UserSession pUserSession, long idGminyS, PoleSortowania poleSortowania) {
            return base.Channel.PodajListeJednostekEwidencyjnychDlaGminy(pUserSession, idGminyS, poleSortowania);
        }

        public System.Collections.Generic.IList<DDGmina> PodajListeGminDlaPowiatu(UserSession pUserSession, long idPowiatu, PoleSortowania poleSortowania) {
            return base.Channel.PodajListeGminDlaPowiatu(pUserSession, idPowiatu, poleSortowania);
        }

        public System.Collections.Generic.IList<DDWojewodztwo> PodajListeWojewodztw(UserSession pUserSession, PoleSortowania poleSortowania) {
            return base.Channel.PodajListeWojewodztw(pUserSession, poleSortowania);
        }

        /// <summary>
        /// Takes a list of ids rather than a single id, so one round trip covers several parents;
        /// an empty or null list is sent as-is and its handling is up to the service.
        /// </summary>
        public System.Collections.Generic.IList<DDGObreb> PodajListObrebow(UserSession pUserSession, List<long> idGmin) {
            return base.Channel.PodajListObrebow(pUserSession, idGmin);
        }

        public System.Collections.Generic.IList<DDGPowiat> PodajListePowiatowDlaWojewodztwa(UserSession pUserSession, long idWojewodztwa, PoleSortowania poleSortowania) {
            return base.Channel.PodajListePowiatowDlaWojewodztwa(pUserSession, idWojewodztwa, poleSortowania);
        }

        public System.Collections.Generic.IList<DDGArkusz> PodajArkusze(UserSession pUserSession, List<long> idObrebow) {
            return base.Channel.PodajArkusze(pUserSession, idObrebow);
        }

        public System.Collections.Generic.IList<DDGKlasouzytek> PodajKlasouzytkiNaDz(UserSession pUserSession, long idDzialki) {
            return base.Channel.PodajKlasouzytkiNaDz(pUserSession, idDzialki);
        }

        public System.Collections.Generic.IList<DDGAdres> PodajAdresy(UserSession pUserSession, long idObiektu) {
            return base.Channel.PodajAdresy(pUserSession, idObiektu);
        }

        public System.Collections.Generic.IList<DDGPunktGraniczny> PodajPunktyGr(UserSession pUserSession, long idDzialki) {
            return base.Channel.PodajPunktyGr(pUserSession, idDzialki);
        }

        public System.Collections.Generic.IList<DDGDokument> PodajDokumenty(UserSession pUserSession, long idObiektu) {
            return base.Channel.PodajDokumenty(pUserSession, idObiektu);
        }

        public System.Collections.Generic.IList<DDGUwaga> PodajUwagi(UserSession pUserSession, long idObiektu) {
            return base.Channel.PodajUwagi(pUserSession, idObiektu);
        }

        /// <summary>
        /// The object class argument is forwarded together with the id, so the same id can be
        /// resolved against different classes on the service side.
        /// </summary>
        public System.Collections.Generic.IList<DDGZmiana> PodajZmiany(UserSession pUserSession, long idObiektu, EKlasaObiektu klasaObiektuZmienianego) {
            return base.Channel.PodajZmiany(pUserSession, idObiektu, klasaObiektuZmienianego);
        }

        /// <summary>
        /// All four coordinates are nullable decimals and go over the wire unchanged, including
        /// nulls; the result comes back as a single string rather than a typed list.
        /// </summary>
        public string PodajListeObrebowDoWydruku(UserSession pUserSession, decimal? p1X, decimal? p1Y, decimal? p2X, decimal? p2Y) {
            return base.Channel.PodajListeObrebowDoWydruku(pUserSession, p1X, p1Y, p2X, p2Y);
        }

        public string PodajOpisObiektuXY(UserSession pUserSession, decimal pX, decimal pY, List<int> pWarstwy) {
            return base.Channel.PodajOpisObiektuXY(pUserSession, pX, pY, pWarstwy);
        }

        /// <summary>
        /// The two booleans are forwarded positionally; swapping their order here would silently
        /// change what the service loads, since both have the same type.
        /// </summary>
        public DDGObiekt PodajObiekt(UserSession pUserSession, long pIdObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie) {
            return base.Channel.PodajObiekt(pUserSession, pIdObiektu, pOperujUdzialamiScalonymi, pLadujGeometrie);
        }

        public DDGObiekt PodajObiektKlasy(UserSession pUserSession, long pIdObiektu, EKlasaObiektu pKlasaObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie) {
            return base.Channel.PodajObiektKlasy(pUserSession, pIdObiektu, pKlasaObiektu, pOperujUdzialamiScalonymi, pLadujGeometrie);
        }

        /// <summary>
        /// Batch form of PodajObiekt: one call for many ids instead of one call per id, with the
        /// same two flags applied to every requested object.
        /// </summary>
        public System.Collections.Generic.IList<DDGObiekt> PodajObiekty(UserSession pUserSession, System.Collections.Generic.IList<long> pIdObiektow, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            return base.Channel.PodajObiekty(pUserSession, pIdObiektow, pOperujUdzialamiScalonymi, pLadujGeometrie);
        }

        public System.Collections.Generic.IList<DDGObiekt> PodajObiektyKlasy(UserSession pUserSession, System.Collections.Generic.IList<long> pIdObiektow, EKlasaObiektu pKlasaObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            return base.Channel.PodajObiektyKlasy(pUserSession, pIdObiektow, pKlasaObiektu, pOperujUdzialamiScalonymi, pLadujGeometrie);
        }

        /// <summary>
        /// pTotal is an out parameter filled by the channel call, so after returning it carries the
        /// service's total count while the returned list holds only the page selected by pStart and
        /// pLimit.
        /// </summary>
        public System.Collections.Generic.IList<DDGObiekt> PodajListeObiektow(UserSession pUserSession, EKlasaObiektu klasaObiektowWyszukiwanych, long idObiektu, EKlasaObiektu klasaObiektu, out long pTotal, int? pStart, int? pLimit, string pPoleSortowania, string pKierunekSortowania)
        {
            return base.Channel.PodajListeObiektow(pUserSession, klasaObiektowWyszukiwanych, idObiektu, klasaObiektu, out pTotal, pStart, pLimit, pPoleSortowania, pKierunekSortowania);
        }

        /// <summary>
        /// Unlike the other methods, this one calls a differently named operation: the numeric id
        /// is turned into its decimal string (for example 12345 becomes "12345") and two fixed flag
        /// values, true then false, are supplied in place of caller arguments.
        /// </summary>
        public DDGObiekt PodajObiektEgbil(UserSession pUserSession, long idObiektu) {
            return base.Channel.PodajObiektPoIdentyfikatorzeEwidencyjnym(pUserSession, idObiektu.ToString(), true, false);
        }

        /// <summary>
        /// All paging, sorting, include and exclude lists and totalCount are forwarded untouched;
        /// any rule tying them together is enforced on the service side, not in this wrapper.
        /// </summary>
        public DCQueryResult PodajRezultatZapytania(UserSession pUserSession, DCQueryBase pZapytanie, System.Collections.Generic.List<long> pIdObiektowDodatkowych, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow, System.Collections.Generic.List<long> pIdObiektowDoPominiecia, System.Collections.Generic.List<long> pIdObiektowDoZwrocenia, int totalCount) {
            return base.Channel.PodajRezultatZapytania(pUserSession, pZapytanie, pIdObiektowDodatkowych, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow, pIdObiektowDoPominiecia, pIdObiektowDoZwrocenia, totalCount);
        }

        /// <summary>
        /// pBufor is nullable and forwarded as given; the filter class and ids select the reference
        /// objects, and pKlasaObiektowWyszukiwana selects the class of the results.
        /// </summary>
        public DCQueryResult PodajObiektyWRelacjiGeom(UserSession pUserSession, EKlasaObiektu pKlasaObiektowFiltr, System.Collections.Generic.List<long> pIdObiektowFiltr, decimal? pBufor, EKlasaObiektu pKlasaObiektowWyszukiwana, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow, System.Collections.Generic.List<long> pIdObiektowDoPominiecia) {
            return base.Channel.PodajObiektyWRelacjiGeom(pUserSession, pKlasaObiektowFiltr, pIdObiektowFiltr, pBufor, pKlasaObiektowWyszukiwana, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow, pIdObiektowDoPominiecia);
        }

        /// <summary>
        /// Returns the long produced by the service for the saved selection; the name, description
        /// and public flag are not checked locally.
        /// </summary>
        public long ZapiszWyborObiektow(UserSession pUserSession, DCObjectSelectionBase pWybraneObiekty, string pName, string pDescription, bool pIsPublic) {
            return base.Channel.ZapiszWyborObiektow(pUserSession, pWybraneObiekty, pName, pDescription, pIsPublic);
        }

        public DCQueryBase PodajNoweZapytanie(UserSession pUserSession, EQueryType pTypZapytania, EKlasaObiektu pKlasaObiektu) {
            return base.Channel.PodajNoweZapytanie(pUserSession, pTypZapytania, pKlasaObiektu);
        }

        /// <summary>
        /// pJakoFiltrPrzestrzenny is passed straight through; the returned long comes from the
        /// service, which makes it the value to use with PodajZapytanie or UsunZapytanie.
        /// </summary>
        public long ZapiszZapytanie(UserSession pUserSession, DCQueryBase pZapytanie, bool pJakoFiltrPrzestrzenny) {
            return base.Channel.ZapiszZapytanie(pUserSession, pZapytanie, pJakoFiltrPrzestrzenny);
        }

        public DCQuerySearchResult PodajZapytaniaDlaKlasyObiektow(UserSession pUserSession, EKlasaObiektu pKlasaObiektu, List<EQueryType> pTypyZapytan, string pFiltr, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow) {
            return base.Channel.PodajZapytaniaDlaKlasyObiektow(pUserSession, pKlasaObiektu, pTypyZapytan, pFiltr, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow);
        }

        public DCQuerySearchResult PodajZapytaniaDlaListyId(UserSession pUserSession, List<long> pIds, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow) {
            return base.Channel.PodajZapytaniaDlaListyId(pUserSession, pIds, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow);
        }

        public DCQueryBase PodajZapytanie(UserSession pUserSession, long pId) {
            return base.Channel.PodajZapytanie(pUserSession, pId);
        }

        /// <summary>
        /// Only void method in the class: nothing comes back, so the lack of an exception is the
        /// caller's only sign the call returned.
        /// </summary>
        public void UsunZapytanie(UserSession pUserSession, long pId) {
            base.Channel.UsunZapytanie(pUserSession, pId);
        }

        public DDGPunktAdresowy PodajPunktAdresowy(UserSession pUserSession, long pIdObiektu) {
            return base.Channel.PodajPunktAdresowy(pUserSession, pIdObiektu);
        }

        public DDGDziennikZgloszen PodajDziennikDlaTransakcji(UserSession pUserSession, long pIdTrans) {
            return base.Channel.PodajDziennikDlaTransakcji(pUserSession, pIdTrans);
        }

        /// <summary>
        /// Paging here uses a start index and a maximum count, both nullable, forwarded without
        /// defaults being applied locally.
        /// </summary>
        public List<string> PodajPodpowiedziWyszukiwanie(UserSession pUserSession, EQueryParam pParametrPoszukiwany, EKlasaObiektu pKlasa, IList<DCAttributeQueryParameter> pParametry, int? pElementyOd, int? pMaxLiczbaElementow) {
            return base.Channel.PodajPodpowiedziWyszukiwanie(pUserSession, pParametrPoszukiwany, pKlasa, pParametry, pElementyOd, pMaxLiczbaElementow);
        }

        /// <summary>
        /// Schema and name fragment are forwarded as plain strings; matching rules and limits are
        /// decided by the service.
        /// </summary>
        public List<string> PodajNazwyTabel(UserSession pUserSession, string schematBD, string pFragmentNazwy, int? pElementyOd, int? pMaxLiczbaElementow) {
            return base.Channel.PodajNazwyTabel(pUserSession, schematBD, pFragmentNazwy, pElementyOd, pMaxLiczbaElementow);
        }

        public List<string> PodajNazwyKolumnTabeli(UserSession pUserSession, string schematBD, string pTabela, string pFragmentNazwy, int? pElementyOd, int? pMaxLiczbaElementow) {
            return base.Channel.PodajNazwyKolumnTabeli(pUserSession, schematBD, pTabela, pFragmentNazwy, pElementyOd, pMaxLiczbaElementow);
        }

        /// <summary>
        /// Returns a geometry type from the spatial library rather than a data contract; the buffer
        /// value is a non-nullable decimal, unlike the nullable buffer in PodajObiektyWRelacjiGeom.
        /// </summary>
        public Geometry PodajGeometrieBufora(UserSession pUserSession, DCObjectSelectionBase pWybraneObiekty, decimal pBufor) {
            return base.Channel.PodajGeometrieBufora(pUserSession, pWybraneObiekty, pBufor);
        }

        /// <summary>
        /// The object identifier is an int here while other methods take long, so ids above
        /// int.MaxValue cannot be passed through this method.
        /// </summary>
        public string PodajInformacjeDodatkowe(UserSession sesjaUzytkownika, int identyfikatorObiektu, EKlasaObiektu klasaObiektu, int numerStrony, int dlugoscStrony) {
            return base.Channel.PodajInformacjeDodatkowe(sesjaUzytkownika, identyfikatorObiektu, klasaObiektu, numerStrony, dlugoscStrony);
        }

        /// <summary>
        /// The returned dictionary is keyed by object class, one string per class, exactly as the
        /// service sends it.
        /// </summary>
        public Dictionary<EKlasaObiektu, string> PodajListeWyszukiwania(UserSession pUserSession) {
            return base.Channel.PodajListeWyszukiwania(pUserSession);
        }

        /// <summary>
        /// Takes a session identifier string instead of a UserSession object and forwards it along
        /// with the paging and sort arguments in the same order as received.
        /// </summary>
        public IdZlecenDictionary GetIdZlecenDictionary(string pSessionGuid, bool pUserName, long kodRaportu, string pValue, int? start, int? limit, string sort, string dir) {
            return base.Channel.GetIdZlecenDictionary(pSessionGuid, pUserName, kodRaportu, pValue, start, limit, sort, dir);
        }
    }
}
