/*
 * Declares the WCF service contract for the administration add-in. It covers roles, services,
 * layers and their attributes, business operation logs, the personal data registry, data feeds,
 * dictionaries, internal report orders, and external systems with their certificates and areas.
 * Each method is one remote operation named after it, so renaming a method or reordering or
 * retyping its parameters changes what existing clients send and expect. The older operations
 * identify the caller by a pSessionGuid string and take start, limit, sort and dir for grids. The
 * external-system, certificate and area operations take a UserSession object and filter with a
 * list of FiltrDC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin
{
    /// <summary>
    /// Interfejs usług dostępnych dla dodatku Administracja
    /// </summary>
    [ServiceContract]
    public interface IAdmin2
    {
        #region Role
        /// <summary>
        /// The components arrive as string pairs, the same list shape GetRoleComponentIds returns
        /// for a role id.
        /// </summary>
        [OperationContract]
        UR_ROLE SaveRole(string pSessionGuid, UR_ROLE pRole,
            List<KeyValuePair<string, string>> pRoleComponents);

        /// <summary>
        /// start, limit, sort and dir recur in this same order across the grid operations of this
        /// contract, so a new grid operation that follows them matches the rest.
        /// </summary>
        [OperationContract]
        DDGLongStringBool GetRoleReports(string pSessionGuid, string pRoleId,
           int start, int limit, string sort, string dir);

        [OperationContract]
        DDGLongStringBool GetRoleServices(string pSessionGuid, string pRoleId,
            int start, int limit, string sort, string dir);

        /// <summary>
        /// Unlike its neighbours this takes start and limit with no sort or dir.
        /// </summary>
        [OperationContract]
        DDGRoleMappings GetRoleMappings(string pSessionGuid, string pRoleId,
            int start, int limit);

        [OperationContract]
        List<UR_MODULY> GetAllModules(string pSessionGuid);

        [OperationContract]
        List<UR_OPERACJE> GetAllOperations(string pSessionGuid);

        [OperationContract]
        List<UR_LAYER> GetAllLayers(string pSessionGuid);

        [OperationContract]
        List<UR_LAYER_ATTRIBUTE> GetAllAttributes(string pSessionGuid);

        /// <summary>
        /// start and limit are nullable here, so the operation can be called without paging values;
        /// pWithHistory travels as a string, not a bool.
        /// </summary>
        [OperationContract]
        DDGRoles GetAllRoles(string pSessionGuid, string pWithHistory, string filter, long? pObjectID, int? start, int? limit, string sort, string dir, bool doNotLog);

        /// <summary>
        /// Roles and services are removed by passing whole objects, while layers and layer
        /// attributes below are removed by a string id.
        /// </summary>
        [OperationContract]
        void RemoveRoles(string pSessionGuid, List<UR_ROLE> pRoles);

        [OperationContract]
        DDGServices GetAllServices(string pSessionGuid, int? start, int? limit, string sort, string dir);

        [OperationContract]
        void RemoveServices(string pSessionGuid, List<UR_SERVICE> pServices);

        [OperationContract]
        UR_SERVICE SaveService(string pSessionGuid, UR_SERVICE pService);

        [OperationContract]
        void RemoveLayerAttribute(string pSessionGuid, string pLayerAttributeId);

        [OperationContract]
        void RemoveLayer(string pSessionGuid, string pLayerId);

        [OperationContract]
        UR_LAYER SaveLayer(string pSessionGuid, UR_LAYER pLayer);

        [OperationContract]
        UR_LAYER GetLayer(string pSessionGuid, string pLayerId);

        [OperationContract]
        UR_LAYER_ATTRIBUTE GetAttribute(string pSessionGuid, string pAttributeId);

        [OperationContract]
        UR_LAYER_ATTRIBUTE SaveLayerAttribute(string pSessionGuid, UR_LAYER_ATTRIBUTE pLayerAttribute);
        #endregion

        #region Biznes
        [OperationContract]
        DDGSzczegolyBiz GetBusinessDetails(string pSessionGuid, string objectId);

        [OperationContract]
        DDGSzczegolyBizIIP GetBusinessDetailsIIP(string pSessionGuid, string objectId, int start, int limit);

        /// <summary>
        /// Its three state flags come as separate bools and its date bounds as strings; the
        /// contract itself fixes no date format.
        /// </summary>
        [OperationContract]
        DDGOperacjeBiz GetBusinessOperations(string pSessionGuid, string IdOpList, string UsernameList, string DataOd, string DataDo, bool rozpoczeta, bool zak_powodzeniem, bool zak_bledem, int start, int limit, string sort, string dir);

        /// <summary>
        /// This is a separate operation from GetBusinessOperations, with the extra filter list
        /// appended. Changing either one leaves the other's wire contract untouched.
        /// </summary>
        [OperationContract]
        DDGOperacjeBiz GetBusinessOperations2(string pSessionGuid, string IdOpList, string UsernameList, string DataOd, string DataDo, bool rozpoczeta, bool zak_powodzeniem, bool zak_bledem, int start, int limit, string sort, string dir, List<FiltrDC> filtry);

        [OperationContract]
        WartosciKolumnDictionary GetUserDictionary(string pSessionGuid, bool pUserName, string pValue, int start, int limit, string sort, string dir);

        [OperationContract]
        List<BIZ_TREE_ROOT> GetOperationTypeTree(string pSessionGuid);

        [OperationContract]
        WartosciKolumnDictionary GetRecipientDictionary(string pSessionGuid, string pValue, int start, int limit, string sort, string dir);

        /// <summary>
        /// Every filter is its own string parameter, fifteen of them after the session id. Adding
        /// or reordering one changes the operation's signature for every client.
        /// </summary>
        [OperationContract]
        DDGRejDanychOsob GetPersonalDataRegistry(string pSessionGuid, string Zapisanie, string Prezentacja, string Wydanie,
               string Modyfikacja, string UsernameList, string NazwyOdbiorcow,
               string DataOd, string DataDo, string OFNazwisko, string OFImie, string OFImieOjca,
               string OFPesel, string OFNazwiskoDrugie, string OFImieDrugie, string OFImieMatki,
               int start, int limit, string sort, string dir);
        #endregion

        #region Parametry bazy danych
        [OperationContract]
        DDGZasilanieCombo GetValuesForComboBox(string pSessionGuid, string param, int rodzaj);

        [OperationContract]
        DDGZasilanieGrid GetValuesForGrid(string pSessionGuid,
           string operacje, string idPow, string idJewid, string terPow, string terJewid,
           string DataOd, string DataDo, int start, int limit, string sort, string dir);
        #endregion

        #region Ewidencja i Katalog Obiektów Lokalnych
        /// <summary>
        /// The criteria come as string arrays plus two int codes, and the result is a WynikZlecenia
        /// rather than rows of data.
        /// </summary>
        [OperationContract]
        WynikZlecenia OrderEgibDataLoadReport(string pSessionGuid, string[] status_op,
            string[] username, string[] obszar, string[] data, int rodzaj, int typ);
        #endregion

        #region Systemy zewnetrzne
        [OperationContract]
        SysZewMainGridData GetExternalSystems(string pSessionGuid, int start, int limit);

        [OperationContract]
        DDGCertyfikaty LoadCertificates(string pSessionGuid, long id_usera);

        /// <summary>
        /// The certificate travels as an Object[]. The DataContractSerializer can only send
        /// elements whose types it knows, so values beyond primitives must be declared as known
        /// types to cross the wire.
        /// </summary>
        [OperationContract]
        DDGCertyfikatKomunikat SaveCertificate(string pSessionGuid, long id_uz_cert,
            string nazwa, string kod, string id_typ, Object[] tablica_cert, bool test);
        #endregion

        #region Słowniki
        /// <summary>
        /// dir comes before sort here, the reverse of the other grid operations, so a caller
        /// passing arguments by position must follow this order.
        /// </summary>
        [OperationContract]
        DDGSlownikiAdministracja GetDictionariesForAdministration(string pSessionGuid,
           string idSlownika, string stanyHist, int start, int limit, string dir, string sort);

        [OperationContract]
        string UpdateDictionary(string pSessionGuid, bool czyAktywny, string idSlownika);
        #endregion

        #region Formularz zasilania
        [OperationContract]
        DDGZasilanieCombo LoadSystemTypes(string pSessionGuid);

        [OperationContract]
        DFZasilanieSzczegoly GetFeedFormDetails(string pSessionGuid, string idOperacji);

        [OperationContract]
        List<KeyValuePair<string, string>> GetRoleComponentIds(string pSessionGuid, string pRoleId);

        [OperationContract]
        WartosciKolumnDictionary GetIdZlecenia(string pSessionGuid, string pValue, int start,
            int limit, string sort, string dir);
        #endregion

        #region Zlecenia sprawozdan wewnetrznych
        [OperationContract]
        DDGZlecSprawWew GetZleceniaSprawWew(string pSessionGuid, string nazwaSprawozdania,
            string identyfikatorZlecenia, string nazwaUzytkownika, string dataOd, string dataDo,
            string statusZlecenia, int start, int limit, string sort, string dir);
        #endregion

        #region SystemyZewnetrzne

        [OperationContract]
        PobierzSystemyZewnetrzneDC PobierzSystemyZewnetrzne(UserSession sesjaUzytkownika, int start, int limit, List<FiltrDC> filtry, string poleSortowania, string porzadekSortowania);

        [OperationContract]
        SystemZewnetrznyDC PobierzSystemZewnetrzny(UserSession sesjaUzytkownika, long systemZewnetrznyId);

        [OperationContract]
        void AktualizujSystemZewnetrzny(UserSession sesjaUzytkownika, SystemZewnetrznyDC systemZewnetrzny);

        /// <summary>
        /// Returns the new system's id as a long, the same key PobierzSystemZewnetrzny and
        /// UsunSystemZewnetrzny take.
        /// </summary>
        [OperationContract]
        long DodajSystemZewnetrzny(UserSession sesjaUzytkownika, SystemZewnetrznyDC systemZewnetrzny);

        [OperationContract]
        void UsunSystemZewnetrzny(UserSession sesjaUzytkownika, long systemZewnetrznyId);

        /// <summary>
        /// Takes no session of any kind, unlike the operations around it; GetCountiesCodes is the
        /// only other such operation in this contract.
        /// </summary>
        [OperationContract]
        IEnumerable<TypySystemowZewnetrznychDC> PobierzTypySystemowZewnetrznych();
        #endregion

        #region Certyfikaty

        [OperationContract]
        PobierzCertyfikatyDC PobierzCertyfikaty(UserSession sesjaUzytkownika, int start, int limit,
            List<FiltrDC> filtry, long systemZewnetrznyId);

        [OperationContract]
        void DodajCertyfikat(UserSession sesjaUzytkownika, CertyfikatyDC certyfikat);

        [OperationContract]
        void UsunCertyfikat(UserSession sesjaUzytkownika, long certyfikatId);

        /// <summary>
        /// The Stream is the only parameter, which WCF requires for an operation whose message body
        /// is a raw stream; adding a second parameter would break that. It also carries no session.
        /// </summary>
        [OperationContract]
        CertyfikatyDC LoadCertificate(Stream stream);
        #endregion

        #region Obszary

        [OperationContract]
        PobierzObszaryDC PobierzObszary(UserSession sesjaUzytkownika, int start, int limit, List<FiltrDC> filtry, long systemZewnetrznyId);

        [OperationContract]
        void DodajObszar(UserSession sesjaUzytkownika, ObszarDC obszar);

        [OperationContract]
        void EdytujObszar(UserSession sesjaUzytkownika, ObszarDC obszar);

        #endregion

        #region Na potrzeby GNKOW

        [OperationContract]
        string GetSprawWewFile(string pSessionGuid, long idZlecenia);

        /// <summary>
        /// Both overloads share the C# name GetSprawWewFile, but WCF needs a distinct operation
        /// name for each. This one is therefore published as GetSprawWewFileZRozszerzeniem, and
        /// without that Name the contract would fail to load.
        /// </summary>
        [OperationContract(Name = "GetSprawWewFileZRozszerzeniem")]
        string GetSprawWewFile(string pSessionGuid, long idZlecenia, string rozszerzenie);

        /// <summary>
        /// Zwraca listę kodów powiatów
        /// </summary>
        [OperationContract]
        IEnumerable<string> GetCountiesCodes();
        #endregion
    }
}
