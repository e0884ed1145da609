using System;
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek;
using Pelrenor.Common.Spatial.Geometry;
using System.Runtime.Serialization.Formatters.Binary;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil
{
    /// <summary>
    /// Search and lookup contract for register objects, territorial units, saved queries and object
    /// selections.
    /// </summary>
    [ServiceContract]
    public interface IWyszukiwanie
    {
        /// <summary>
        /// Pobiera listę obrębów kont wprowadzony zakres.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="p1X">Współrzędna X pierwszego punktu ramki przestrzennej.</param>
        /// <param name="p1Y">Współrzędna Y pierwszego punktu ramki przestrzennej.</param>
        /// <param name="p2X">Współrzędna X drugiego punktu ramki przestrzennej.</param>
        /// <param name="p2Y">Współrzędna Y drugiego punktu ramki przestrzennej.</param>
        /// <returns>CSV z listą idObrębów oddzielona przecinkami lu nulla w przypadku niepowodzenia</returns>
        [OperationContract]
        string PodajListeObrebowDoWydruku(UserSession pUserSession, decimal? p1X, decimal? p1Y,
                                          decimal? p2X, decimal? p2Y);

        /// <summary>
        /// Takes a point and a list of layer ids, and returns a textual description of the object
        /// found at that point.
        /// </summary>
        [OperationContract]
        string PodajOpisObiektuXY(UserSession pUserSession, decimal pX, decimal pY, List<int> pWarstwy);

        /// <summary>
        /// Pobiera obiekt o wskazanym identyfikatorze.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="pIdObiektu">Identyfikator poszukiwanego obiektu.</param>
        /// <returns>Zwraca poszukiwany obiekt lub null w przypadku niepowodzenia</returns>
        [OperationContract]
        DDGObiekt PodajObiekt(UserSession pUserSession, long pIdObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie);

        /// <summary>
        /// Pobiera obiekt o wskazanym identyfikatorze.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="pIdObiektu">Identyfikator poszukiwanego obiektu.</param>
        /// <param name="pKlasaObiektu">Klasa poszukiwanego obiektu.</param>
        /// <returns>Zwraca poszukiwany obiekt lub null w przypadku niepowodzenia</returns>
        [OperationContract]
        DDGObiekt PodajObiektKlasy(UserSession pUserSession, long pIdObiektu, EKlasaObiektu pKlasaObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie);

        /// <summary>
        /// Looks an object up by its register identifier string instead of the numeric id.
        /// </summary>
        [OperationContract]
        DDGObiekt PodajObiektPoIdentyfikatorzeEwidencyjnym(UserSession pUserSession, string pIdentyfikatorEwidencyjny, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie);

        /// <summary>
        /// Pobiera obiekty o wskazanych identyfikatorach.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="pIdObiektow">Identyfikatory poszukiwanych obiektów.</param>
        /// <returns>Zwraca poszukiwane obiekty lub pustą listę w przypadku niepowodzenia</returns>
        [OperationContract]
        IList<DDGObiekt> PodajObiekty(UserSession pUserSession, IList<long> pIdObiektow, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie);

        /// <summary>
        /// Pobiera obiekty o wskazanych identyfikatorach.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="pIdObiektow">Identyfikatory poszukiwanych obiektów.</param>
        /// <param name="pKlasaObiektu">Klasa poszukiwanych obiektów.</param>
        /// <returns>Zwraca poszukiwane obiekty lub pustą listę w przypadku niepowodzenia</returns>
        [OperationContract]
        IList<DDGObiekt> PodajObiektyKlasy(UserSession pUserSession, IList<long> pIdObiektow, EKlasaObiektu pKlasaObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie);

        /// <summary>
        /// Batch form of the lookup by register identifier.
        /// </summary>
        [OperationContract]
        IList<DDGObiekt> PodajObiektyPoIdentyfikatorachEwidencyjnych(UserSession pUserSession, IList<string> pIdentyfikatoryEwidencyjne, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie);

        /// <summary>
        /// Pobiera listę obiektów wybranego typu z bazy danych spełniającą zadany warunek.
        /// Wymagany system uprawnień i filtracja danych zwracane są odrębnie dla każdego zapytania w zależności od klasy obiektu zwracanego przez zapytanie
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="pKlasaObiektowWyszukiwanych">Klasa obiektów, które są poszukiwane.</param>
        /// <param name="pIdObiektu">Identyfikator obiektu, dla którego mają być odnalezione obiekty powiązane.</param>
        /// <param name="pKlasaObiektu">Klasa obiektu, dla którego mają być odnalezione obiekty powiązane.</param>
        /// <param name="pTotal">Całkowita liczba obiektów spełniających dane kryteria.</param>
        /// <param name="pStart">Obiekt zawierający warunki sortowania obiektów.</param>
        /// <param name="pLimit">Obiekt zawierający warunki wybierania podzbioru obiektów.</param>
        /// <returns>Zwraca listę obiektów powiązanych. Może być to lista pusta, jeżeli nie ma tej klasy obiektów powiązanych.</returns>
        [OperationContract]
        IList<DDGObiekt> PodajListeObiektow(UserSession pUserSession, EKlasaObiektu pKlasaObiektowWyszukiwanych, long pIdObiektu, EKlasaObiektu pKlasaObiektu, out long pTotal,
                                            int? pStart, int? pLimit, string pPoleSortowania, string pKierunekSortowania);

        /// <summary>
        /// Builds a new, empty query of the requested type for the given object class. Callers fill
        /// it in and pass it to PodajRezultatZapytania.
        /// </summary>
        [OperationContract]
        DCQueryBase PodajNoweZapytanie(UserSession pUserSession, EQueryType pTypZapytania, EKlasaObiektu pKlasaObiektu);

        /// <summary>
        /// Paging uses pElementyOd and pLiczbaElementow. Ids can be added, skipped or forced into
        /// the result. totalCount is passed in by the caller rather than returned.
        /// </summary>
        [OperationContract]
        DCQueryResult PodajRezultatZapytania(UserSession pUserSession, DCQueryBase pZapytanie, List<long> pIdObiektowDodatkowych, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow, List<long> pIdObiektowDoPominiecia, List<long> pIdObiektowDoZwrocenia, int totalCount);

        /// <summary>
        /// Finds objects of one class that are spatially related to the filter objects of another
        /// class. pBufor is nullable, so a buffer can be left out.
        /// </summary>
        [OperationContract]
        DCQueryResult PodajObiektyWRelacjiGeom(UserSession pUserSession, EKlasaObiektu pKlasaObiektuFiltr, List<long> pIdObiektowFiltr, decimal? pBufor, EKlasaObiektu pKlasaObiektowWyszukiwana, string pPoleSortowania, string pKierunekSortowania,
                                               int? pElementyOd, int? pLiczbaElementow, List<long> pIdObiektowDoPominiecia);

        /// <summary>
        /// Unlike PodajListeObiektow, this returns a list with no paging and no total count.
        /// </summary>
        [OperationContract]
        IList<DDGObiekt> PodajListeObiektowPoIdentyfikatorzeEwidencyjnym(UserSession pUserSession, EKlasaObiektu pKlasaObiektowWyszukiwanych, string pIdentyfikatorEwidencyjny);

        /// <summary>
        /// Pobiera listę klas obiektów nadrzędnych dla wskazanego obiektu.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idObiektu">Identyfikator obiektu, dla którego s± szukane nadrzędne klasy obiektów.</param>
        /// <returns>Zwraca listę klas obiektów nadrzędnych dla wskazanego obiektu. Może ona być pusta.</returns>
        [OperationContract]
        IList<EKlasaObiektu> PodajKlasyObiektowPowiazanychDlaObiektu(UserSession pUserSession, long idObiektu);

        /// <summary>
        /// Returns the objects changed under the given journal entry.
        /// </summary>
        [OperationContract]
        IList<DDGObiekt> PodajZakresZmianDziennika(UserSession pUserSession, long pIdObiektuDziennika);

        /// <summary>
        /// The order of the returned municipalities follows poleSortowania.
        /// </summary>
        [OperationContract]
        IList<DDGmina> PodajListeGminDlaPowiatu(UserSession pUserSession, long idPowiatu, PoleSortowania poleSortowania);

        /// <summary>
        /// Pobiera listę gmin o zadanych identyfikatorach.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idGmin">Identyfikatory poszukiwanych gmin.</param>
        /// <returns>Lista gmin o wskazanych identyfikatorach. Może zwrócić pustą listę.</returns>
        [OperationContract]
        IList<DDGmina> PodajListeGmin(UserSession pUserSession, List<long> idGmin);

        /// <summary>
        /// Pobiera listę jednostek opisów działek dla zadanej gminy.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idGminyS">Identyfikator gminy, dla której wybierane s± jednostki.</param>
        /// <returns>Lista jednostek opisów działek dla wskazanej gminy. Może zwrócić pustą listę.</returns>
        [OperationContract]
        IList<DDGmina> PodajListeJednostekEwidencyjnychDlaGminy(UserSession pUserSession, long idGminyS, PoleSortowania poleSortowania);

        /// <summary>
        /// Pobiera listę powiatów będących w gminach o wskazanych identyfikatorach.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idGmin">Identyfikatory gmin, dla których zwracana jest lista powiatów.</param>
        /// <returns>Zwraca tablicę powiatów.</returns>
        [OperationContract]
        IList<DDGPowiat> PodajListePowiatow(UserSession pUserSession, List<long> idGmin);

        /// <summary>
        /// Pobiera listę powiatów będących w województwie o zadanym identyfikatorze.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idWojewodztwa">Identyfikator województwa, w którym są wyszukiwane powiaty.</param>
        /// <returns>Zwraca tablicę powiatów.</returns>
        [OperationContract]
        IList<DDGPowiat> PodajListePowiatowDlaWojewodztwa(UserSession pUserSession, long idWojewodztwa, PoleSortowania poleSortowania);

        /// <summary>
        /// Pobiera listę województw.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <returns>Zwraca tablicę województw.</returns>
        [OperationContract]
        IList<DDWojewodztwo> PodajListeWojewodztw(UserSession pUserSession, PoleSortowania poleSortowania);

        /// <summary>
        /// Pobiera listę obrębów będących w gminach o wskazanych identyfikatorach.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idGmin">Identyfikatory gmin, dla których zwracana jest lista obrębów.</param>
        /// <returns>Zwraca tablicę obrębów.</returns>
        [OperationContract]
        IList<DDGObreb> PodajListObrebow(UserSession pUserSession, List<long> idGmin);

        /// <summary>
        /// Pobiera listę obrębów o wskazanych identyfikatorach.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idGmin">Identyfikatory poszukiwanych obrębów.</param>
        /// <returns>Jeżeli lista identyfikatorów obrebów jest pusta, zwracana jest tablica pusta. Jeżeli w liscie znajdą się tylko identyfikatory istniejące, zwracana jest tablica z tymi obiektami. Jeżeli lista zawiera obiekty nieistniejące, wyszukiwanie ich jest pomijane i zwracane są obiekty istniejące.</returns>
        [OperationContract]
        IList<DDGObreb> PodajListObrebowDlaObrebow(UserSession pUserSession, List<long> idGmin);

        /// <summary>
        /// Pobiera listę arkuszy mapy dla wskazanych obrębów.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idObrebow">Identyfikatory obrębów, dla których są pobierane arkusze.</param>
        /// <returns>Jeżeli lista identyfikatorów obrebów jest pusta, zwracana jest tablica pusta. Jeżeli w liscie znajdą się tylko identyfikatory istniejące, zwracana jest tablica z tymi obiektami. Jeżeli lista zawiera obiekty nieistniejące, wyszukiwanie ich jest pomijane i zwracane są obiekty istniejące.</returns>
        [OperationContract]
        IList<DDGArkusz> PodajArkusze(UserSession pUserSession, List<long> idObrebow);

        /// <summary>
        /// Pobiera listę arkuszy mapy dla wskazanych arkuszy.
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="idArkuszy">Identyfikatory poszukiwanych arkuszy.</param>
        /// <returns>Jeżeli lista identyfikatorów arkuszy jest pusta, zwracana jest tablica pusta. Jeżeli w liście znajdą się tylko identyfikatory istniejące, zwracana jest tablica z tymi obiektami. Jeżeli lista zawiera obiekty nieistniejące, wyszukiwanie ich jest pomijane i zwracane są obiekty istniejące.</returns>
        [OperationContract]
        IList<DDGArkusz> PodajArkuszeDlaIdArkuszy(UserSession pUserSession, List<long> idArkuszy);

        /// <summary>
        /// Returns the groups. Pass a group id to PodajListeAsortymentow to get its members.
        /// </summary>
        [OperationContract]
        IList<S_ASORTROBGEOD> PodajListeGrupAsortymentow(UserSession pUserSession);

        [OperationContract]
        IList<S_ASORTROBGEOD> PodajListeAsortymentow(UserSession pUserSession, long pIdGrupyAsortymentow);

        /// <summary>
        /// Returns the land use classes on one parcel.
        /// </summary>
        [OperationContract]
        IList<DDGKlasouzytek> PodajKlasouzytkiNaDz(UserSession pUserSession, long idDzialki);

        [OperationContract]
        IList<DDGAdres> PodajAdresy(UserSession pUserSession, long idObiektu);

        [OperationContract]
        IList<DDGPunktGraniczny> PodajPunktyGr(UserSession pUserSession, long idDzialki);

        [OperationContract]
        IList<DDGDokument> PodajDokumenty(UserSession pUserSession, long idObiektu);

        [OperationContract]
        IList<DDGUwaga> PodajUwagi(UserSession pUserSession, long idObiektu);

        [OperationContract]
        IList<DDGZalacznik> PodajZalaczniki(UserSession pUserSession, long idObiektu);

        /// <summary>
        /// The class of the changed object is passed next to its id.
        /// </summary>
        [OperationContract]
        IList<DDGZmiana> PodajZmiany(UserSession pUserSession, long idObiektu, EKlasaObiektu klasaObiektuZmienianego);

        /// <summary>
        /// Returns the precincts within the range of one survey job.
        /// </summary>
        [OperationContract]
        IList<DDGObrebZZakresuRobotyGeodezyjnej> WyszukajObrebyRoboty(UserSession pUserSession,long pIdRobotyGeod);

        /// <summary>
        /// Pobiera listę dyspozycji dla zadanych identyfujących je cech (EGB-IS20) lub wszystkie (EGI-IS20).
        /// </summary>
        /// <param name="pUserSession">Sesja zalogowanego użytkownika</param>
        /// <param name="query">Parametry wyszukiwania dyspozycji.</param>
        /// <returns>Kolekcja dyspozycji spełniających podane kryteria.</returns>
        [OperationContract]
        IList<DDGDokument> WyszukajDokumenty(UserSession pUserSession, QueryParamsDokumenty query);

        /// <summary>
        /// Filters by arrays of classes and statuses. The contract says nothing of how null or
        /// empty arrays are treated.
        /// </summary>
        [OperationContract]
        IList<DDGObiekt> PodajObiektyWTrans(UserSession pUserSession, EKlasaObiektu[] klasyObiektow, EStatusObiektu[] statusyObiektow);

        /// <summary>
        /// Every criterion is optional. With dataTransGrOdDnia set, the date bounds the results.
        /// </summary>
        [OperationContract]
        IList<DDGObreb> WyszukajObreby(UserSession pUserSession, long? idGminy, string kodObrebu, string nazwaObrebu,
                                       DateTime? dataTransGrOdDnia);

        [OperationContract]
        IList<DDGmina> WyszukajGminy(UserSession pUserSession, string kodTerytGminy, DateTime? dataTransGrOdDnia);
        

        /// <summary>
        /// Returns the id of the saved query. That id is what PodajZapytanie and UsunZapytanie
        /// take.
        /// </summary>
        [OperationContract]
        long ZapiszZapytanie(UserSession pUserSession, DCQueryBase zapytanie, bool jakoFiltrPrzestrzenny);

        /// <summary>
        /// Lists saved queries for one class. The results are filtered by text, sorted and paged.
        /// </summary>
        [OperationContract]
        DCQuerySearchResult PodajZapytaniaDlaKlasyObiektow(UserSession pUserSession, EKlasaObiektu pKlasaObiektu, List<EQueryType> pTypyZapytan, string pFiltr, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow);

        /// <summary>
        /// Same result shape as the class listing, but chosen by an explicit list of ids.
        /// </summary>
        [OperationContract]
        DCQuerySearchResult PodajZapytaniaDlaListyId(UserSession pUserSession, List<long> ids, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow);

        [OperationContract]
        DCQueryBase PodajZapytanie(UserSession pUserSession, long pId);

        [OperationContract]
        void UsunZapytanie(UserSession pUserSession, long pId);

		/// <summary>
		/// Returns the address point for the given object id.
		/// </summary>
		[OperationContract]
		DDGPunktAdresowy PodajPunktAdresowy(UserSession pUserSession, long pIdObiektu);

		/// <summary>
		/// Returns the submission journal bound to a transaction id.
		/// </summary>
		[OperationContract]
		DDGDziennikZgloszen PodajDziennikDlaTransakcji(UserSession pUserSession, long pIdTrans);

		/// <summary>
		/// Returns text suggestions for one query parameter, given the other parameters already
		/// filled in. Results are paged.
		/// </summary>
		[OperationContract]
		List<string> PodajPodpowiedziWyszukiwanie(UserSession pUserSession, EQueryParam pParametrPoszukiwany,
		                                          EKlasaObiektu pKlasa, IList<DCAttributeQueryParameter> pParametry,
		                                          int? pWynikiOd, int? pMaxLiczbaWynikow);

		/// <summary>
		/// Suggests column names of a database table that match a name fragment. Schema and table
		/// are passed as strings.
		/// </summary>
		[OperationContract]
		List<string> PodajNazwyKolumnTabeli(UserSession pUserSession, string schematBD, string pTabela,
		                                    string pFragmentNazwy, int? pWynikiOd, int? pMaxLiczbaWynikow);

		/// <summary>
		/// Suggests table names in a schema that match a name fragment.
		/// </summary>
		[OperationContract]
		List<string> PodajNazwyTabel(UserSession pUserSession, string schematBD, string pFragmentNazwy,
		                             int? pWynikiOd, int? pMaxLiczbaWynikow);

		/// <summary>
		/// Saves an object selection under a name and description. pIsPublic sets whether it is
		/// public. Returns the new id.
		/// </summary>
		[OperationContract]
		long ZapiszWyborObiektow(UserSession pUserSession, DCObjectSelectionBase pWybraneObiekty, string pName,
		                         string pDescription, bool pIsPublic);


		/// <summary>
		/// Returns the selected objects' geometry grown by pBufor, as an Pelrenor Geometry.
		/// </summary>
		[OperationContract]
		Geometry PodajGeometrieBufora(UserSession pUserSession, DCObjectSelectionBase pWybraneObiekty, decimal pBufor);

		/// <summary>
		/// The object id here is an int, not the long used elsewhere, so ids above int range cannot
		/// be passed. Results are paged by page number and page length.
		/// </summary>
		[OperationContract]
		string PodajInformacjeDodatkowe(UserSession sesjaUzytkownika, int identyfikatorObiektu, EKlasaObiektu klasaObiektu, int numerStrony, int dlugoscStrony);

        /// <summary>
        /// Returns the searchable object classes with a text for each.
        /// </summary>
        [OperationContract]
	    Dictionary<EKlasaObiektu, string> PodajListeWyszukiwania(UserSession pUserSession);

        /// <summary>
        /// Takes a session id string rather than a UserSession. pUserName is a bool flag. Paging
        /// uses start and limit, and sorting uses sort and dir.
        /// </summary>
        [OperationContract]
        IdZlecenDictionary GetIdZlecenDictionary(string pSessionGuid, bool pUserName, long kodRaportu, string pValue, int? start, int? limit, string sort, string dir);

    }
}
