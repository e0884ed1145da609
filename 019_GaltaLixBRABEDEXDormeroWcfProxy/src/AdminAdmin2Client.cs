/*
 * Client-side proxy for the Admin2 administration service. Every IAdmin2 method here hands its
 * arguments, unchanged and in the same order, to Channel from the WcfClientBase<IAdmin2> base
 * class, and returns whatever that call returns. No method validates, converts, caches or catches
 * anything. So null or out-of-range arguments reach the service as given, and any exception thrown
 * by the channel call goes straight to the caller. Most operations identify the caller by a
 * session GUID string, while the external-system, certificate and area operations take a
 * UserSession object instead. The class declares no state of its own besides one constant.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    /// <summary>
    /// Derives from the generic base, which supplies Channel, and also implements IAdmin2 itself,
    /// so an instance can be used anywhere the service contract type is expected.
    /// </summary>
    public class AdminAdmin2Client
           : WcfClientBase<IAdmin2>, IAdmin2
    {
        /// <summary>
        /// Relative path of the service endpoint, handed to the base class by both constructors.
        /// Because it is a const, its value is compiled into every assembly that references it, so
        /// changing it means rebuilding those callers as well.
        /// </summary>
        public const string ServiceRelativeAddress = "Admin/Admin2.svc";

        /// <summary>
        /// Supplies no base URL, only the relative address, so where the service root comes from is
        /// left entirely to the base class.
        /// </summary>
        public AdminAdmin2Client() :
            base(ServiceRelativeAddress)
        {
        }

        /// <summary>
        /// Lets the caller choose the service root; serviceBaseUrl goes to the base class next to
        /// the relative address and is not combined with it here.
        /// </summary>
        public AdminAdmin2Client(String serviceBaseUrl)
            : base(serviceBaseUrl, ServiceRelativeAddress)
        {
        }

        /// <summary>
        /// pRoleComponents is a list of key/value pairs rather than a dictionary, so the same key
        /// may appear more than once; the pairs are passed on as given, with no duplicate check on
        /// this side.
        /// </summary>
        public UR_ROLE SaveRole(String pSessionGuid, UR_ROLE pRole,
                                List<KeyValuePair<string, string>> pRoleComponents)
        {
            return Channel.SaveRole(pSessionGuid, pRole, pRoleComponents);
        }

        public List<UR_OPERACJE> GetAllOperations(String pSessionGuid)
        {
            return Channel.GetAllOperations(pSessionGuid);
        }

        /// <summary>
        /// start and limit page the result, and sort and dir name the ordering. They are plain
        /// Int32 here, so every call must give concrete values, unlike GetAllRoles and
        /// GetAllServices, whose nullable start and limit accept null.
        /// </summary>
        public DDGLongStringBool GetRoleReports(String pSessionGuid, String pRoleId, Int32 start, Int32 limit,
                                                  String sort, String dir)
        {
            return Channel.GetRoleReports(pSessionGuid, pRoleId, start, limit, sort, dir);
        }

        public DDGLongStringBool GetRoleServices(String pSessionGuid, String pRoleId, Int32 start, Int32 limit,
                                                 String sort, String dir)
        {
            return Channel.GetRoleServices(pSessionGuid, pRoleId, start, limit, sort, dir);
        }

        /// <summary>
        /// Takes paging values but no sort field or direction, so any ordering of the mappings is
        /// left to the service.
        /// </summary>
        public DDGRoleMappings GetRoleMappings(String pSessionGuid, String pRoleId, Int32 start, Int32 limit)
        {
            return Channel.GetRoleMappings(pSessionGuid, pRoleId, start, limit);
        }

        public List<UR_MODULY> GetAllModules(String pSessionGuid)
        {
            return Channel.GetAllModules(pSessionGuid);
        }

        public List<UR_LAYER> GetAllLayers(String pSessionGuid)
        {
            return Channel.GetAllLayers(pSessionGuid);
        }

        public List<UR_LAYER_ATTRIBUTE> GetAllAttributes(String pSessionGuid)
        {
            return Channel.GetAllAttributes(pSessionGuid);
        }

        /// <summary>
        /// Paging is optional here: start and limit are nullable and pass through as null when the
        /// caller omits them. pWithHistory is a string, not a bool, and doNotLog is forwarded like
        /// every other argument; how either is interpreted is up to the service.
        /// </summary>
        public DDGRoles GetAllRoles(string pSessionGuid, string pWithHistory, string filter, long? pObjectID,
                                    int? start, int? limit, string sort, string dir, bool doNotLog)
        {
            return Channel.GetAllRoles(pSessionGuid, pWithHistory, filter, pObjectID, start, limit, sort, dir, doNotLog);
        }

        /// <summary>
        /// Returns nothing, so the only failure signal the caller gets is an exception from the
        /// channel call; the same holds for every void method in this class.
        /// </summary>
        public void RemoveRoles(String pSessionGuid, List<UR_ROLE> pRoles)
        {
            Channel.RemoveRoles(pSessionGuid, pRoles);
        }

        /// <summary>
        /// System.Int32? is the same type as the int? used by GetAllRoles, so both accept null
        /// paging values.
        /// </summary>
        public DDGServices GetAllServices(String pSessionGuid, System.Int32? start, System.Int32? limit, String sort,
                                          String dir)
        {
            return Channel.GetAllServices(pSessionGuid, start, limit, sort, dir);
        }

        public void RemoveServices(String pSessionGuid, List<UR_SERVICE> pServices)
        {
            Channel.RemoveServices(pSessionGuid, pServices);
        }

        public UR_SERVICE SaveService(String pSessionGuid, UR_SERVICE pService)
        {
            return Channel.SaveService(pSessionGuid, pService);
        }

        /// <summary>
        /// Removes by string id rather than by entity, unlike RemoveRoles and RemoveServices, which
        /// take lists of objects.
        /// </summary>
        public void RemoveLayerAttribute(String pSessionGuid, string pLayerAttributeId)
        {
            Channel.RemoveLayerAttribute(pSessionGuid, pLayerAttributeId);
        }

        public void RemoveLayer(String pSessionGuid, string pLayerId)
        {
            Channel.RemoveLayer(pSessionGuid, pLayerId);
        }

        public UR_LAYER SaveLayer(String pSessionGuid, UR_LAYER pLayer)
        {
            return Channel.SaveLayer(pSessionGuid, pLayer);
        }

        public UR_LAYER GetLayer(String pSessionGuid, string pLayerId)
        {
            return Channel.GetLayer(pSessionGuid, pLayerId);
        }

        public UR_LAYER_ATTRIBUTE GetAttribute(String pSessionGuid, string pAttributeId)
        {
            return Channel.GetAttribute(pSessionGuid, pAttributeId);
        }

        public UR_LAYER_ATTRIBUTE SaveLayerAttribute(String pSessionGuid, UR_LAYER_ATTRIBUTE pLayerAttribute)
        {
            return Channel.SaveLayerAttribute(pSessionGuid, pLayerAttribute);
        }

        public DDGSzczegolyBiz GetBusinessDetails(String pSessionGuid, string objectId)
        {
            return Channel.GetBusinessDetails(pSessionGuid, objectId);
        }

        public DDGSzczegolyBizIIP GetBusinessDetailsIIP(String pSessionGuid, string objectId, int start, int limit)
        {
            return Channel.GetBusinessDetailsIIP(pSessionGuid, objectId, start, limit);
        }

        /// <summary>
        /// DataOd and DataDo travel as strings, so no parsing or format check happens on this side.
        /// The three Boolean flags are forwarded separately and are not combined here.
        /// </summary>
        public DDGOperacjeBiz GetBusinessOperations(String pSessionGuid, String IdOpList, String UsernameList,
                                                    String DataOd, String DataDo,
                                                    Boolean rozpoczeta, Boolean zak_powodzeniem, Boolean zak_bledem,
                                                    Int32 start, Int32 limit, String sort, String dir)
        {
            return Channel.GetBusinessOperations(pSessionGuid, IdOpList, UsernameList, DataOd, DataDo,
                                                 rozpoczeta, zak_powodzeniem, zak_bledem, start,  limit, sort, dir);
        }

        /// <summary>
        /// Same arguments as GetBusinessOperations plus a list of FiltrDC appended at the end; it
        /// calls a separate channel operation, and neither method falls back to the other.
        /// </summary>
        public DDGOperacjeBiz GetBusinessOperations2(String pSessionGuid, String IdOpList, String UsernameList,
                                                    String DataOd, String DataDo,
                                                    Boolean rozpoczeta, Boolean zak_powodzeniem, Boolean zak_bledem,
                                                    Int32 start, Int32 limit, String sort, String dir, List<FiltrDC> filtry)
        {
            return Channel.GetBusinessOperations2(pSessionGuid, IdOpList, UsernameList, DataOd, DataDo,
                                                 rozpoczeta, zak_powodzeniem, zak_bledem, start, limit, sort, dir, filtry);
        }

		public WartosciKolumnDictionary GetUserDictionary(String pSessionGuid, Boolean pUserName, String pValue,
                                                        Int32 start, Int32 limit, String sort, String dir)
        {
            return Channel.GetUserDictionary(pSessionGuid, pUserName, pValue, start, limit, sort, dir);
        }

        public WartosciKolumnDictionary GetIdZlecenia(String pSessionGuid, String pValue, Int32 start, Int32 limit, String sort, String dir)
        {
            return Channel.GetIdZlecenia(pSessionGuid, pValue, start, limit, sort, dir);
        }

        public List<BIZ_TREE_ROOT> GetOperationTypeTree(String pSessionGuid)
        {
            return Channel.GetOperationTypeTree(pSessionGuid);
        }

        public WartosciKolumnDictionary GetRecipientDictionary(String pSessionGuid, String pValue, Int32 start,
                                                               Int32 limit, String sort, String dir)
        {
            return Channel.GetRecipientDictionary(pSessionGuid, pValue, start, limit, sort, dir);
        }

        /// <summary>
        /// Every filter here is a String, so swapping two of them still compiles without any error;
        /// keep the forwarded argument order identical to the parameter order when editing this
        /// call.
        /// </summary>
        public DDGRejDanychOsob GetPersonalDataRegistry(String pSessionGuid, String Zapisanie, String Prezentacja,
                                                         String Wydanie, String Modyfikacja,
                                                         String UsernameList, String NazwyOdbiorcow, String DataOd, String DataDo,
                                                         String OFNazwisko, String OFImie, String OFImieOjca, String OFPesel,
                                                         String OFNazwiskoDrugie, String OFImieDrugie, String OFImieMatki,
                                                         Int32 start, Int32 limit, String sort, String dir)
        {
            return Channel.GetPersonalDataRegistry(pSessionGuid, Zapisanie, Prezentacja, Wydanie, Modyfikacja,
                                                    UsernameList, NazwyOdbiorcow, DataOd, DataDo,
                                                    OFNazwisko, OFImie, OFImieOjca, OFPesel, OFNazwiskoDrugie, OFImieDrugie, OFImieMatki,
                                                    start, limit, sort, dir);
        }

        public DDGZasilanieCombo GetValuesForComboBox(String pSessionGuid, String param, Int32 rodzaj)
        {
            return Channel.GetValuesForComboBox(pSessionGuid, param, rodzaj);
        }

        /// <summary>
        /// Same risk as above: a run of String parameters whose positions alone decide which value
        /// the service receives.
        /// </summary>
        public DDGZasilanieGrid GetValuesForGrid(String pSessionGuid, String operacje, String idPow, String idJewid, String terPow, String terJewid,
                                                         String DataOd, String DataDo, Int32 start, Int32 limit, String sort, String dir)
        {
            return Channel.GetValuesForGrid(pSessionGuid, operacje, idPow, idJewid, terPow, terJewid, DataOd, DataDo, start, limit, sort, dir);
        }

        /// <summary>
        /// The arrays are forwarded as references, without being copied or checked for null; rodzaj
        /// and typ go through as raw integers.
        /// </summary>
        public WynikZlecenia OrderEgibDataLoadReport(String pSessionGuid, String[] status_op, String[] username, String[] obszar, String[] data, Int32 rodzaj, Int32 typ)
        {
            return Channel.OrderEgibDataLoadReport(pSessionGuid, status_op, username, obszar, data, rodzaj, typ);
        }

        public SysZewMainGridData GetExternalSystems(String pSessionGuid, Int32 start, Int32 limit)
        {
            return Channel.GetExternalSystems(pSessionGuid, start, limit);
        }

        public DDGCertyfikaty LoadCertificates(String pSessionGuid, long id_usera)
        {
            return Channel.LoadCertificates(pSessionGuid, id_usera);
        }

        /// <summary>
        /// tablica_cert is object[], so elements of any type pass through here; the test flag is
        /// forwarded unchanged.
        /// </summary>
        public DDGCertyfikatKomunikat SaveCertificate(String pSessionGuid, long id_uz_cert, String nazwa, String kod, String id_typ, object[] tablica_cert, bool test)
        {
            return Channel.SaveCertificate(pSessionGuid, id_uz_cert, nazwa, kod, id_typ, tablica_cert, test);
        }

        /// <summary>
        /// Note the order: the parameters end with dir then sort and are forwarded as dir, sort,
        /// the reverse of the sort, dir order used elsewhere in this class. Reordering only one
        /// side would silently swap the two values.
        /// </summary>
        public DDGSlownikiAdministracja GetDictionariesForAdministration(string pSessionGuid, string idSlownika,
                                                                         string stanyHist, int start, int limit,
                                                                         string dir, string sort)
        {
            return Channel.GetDictionariesForAdministration(pSessionGuid, idSlownika, stanyHist, start, limit, dir, sort);
        }

        public string UpdateDictionary(string pSessionGuid, bool czyAktywny, string idSlownika)
        {
            return Channel.UpdateDictionary(pSessionGuid, czyAktywny, idSlownika);
        }

        public DDGZasilanieCombo LoadSystemTypes(string pSessionGuid)
        {
            return Channel.LoadSystemTypes(pSessionGuid);
        }

        public DFZasilanieSzczegoly GetFeedFormDetails(String pSessionGuid, String idOperacji)
        {
            return Channel.GetFeedFormDetails(pSessionGuid, idOperacji);
        }

        /// <summary>
        /// Returns the same key/value pair shape that SaveRole accepts as pRoleComponents.
        /// </summary>
        public List<KeyValuePair<String, String>> GetRoleComponentIds(String pSessionGuid, String pRoleId)
        {
            return Channel.GetRoleComponentIds(pSessionGuid, pRoleId);
        }

        /// <summary>
        /// The only operation here that takes a Stream and no session. The stream is passed as is
        /// and never disposed here, so its position and lifetime stay with the caller, who must
        /// keep it open until this call returns.
        /// </summary>
        public CertyfikatyDC LoadCertificate(Stream stream)
        {
            return Channel.LoadCertificate(stream);
        }

        public DDGZlecSprawWew GetZleceniaSprawWew(string pSessionGuid, string nazwaSprawozdania,
                                                    string identyfikatorZlecenia, string nazwaUzytkownika,
                                                    string dataOd, string dataDo, string statusZlecenia, int start,
                                                    int limit, string sort, string dir)
        {
            return Channel.GetZleceniaSprawWew(pSessionGuid, nazwaSprawozdania, identyfikatorZlecenia, nazwaUzytkownika,
                                               dataOd, dataDo, statusZlecenia, start, limit, sort, dir);
        }

        /// <summary>
        /// From here on, operations take a UserSession object instead of a session GUID string.
        /// </summary>
        public PobierzSystemyZewnetrzneDC PobierzSystemyZewnetrzne(UserSession sesjaUzytkownika, int start, int limit,
            List<FiltrDC> filtry, string poleSortowania, string porzadekSortowania)
        {
            return Channel.PobierzSystemyZewnetrzne(sesjaUzytkownika, start, limit,
                filtry, poleSortowania, porzadekSortowania);
        }

        public SystemZewnetrznyDC PobierzSystemZewnetrzny(UserSession sesjaUzytkownika, long systemZewnetrznyId)
        {
            return Channel.PobierzSystemZewnetrzny(sesjaUzytkownika, systemZewnetrznyId);
        }

        public void AktualizujSystemZewnetrzny(UserSession sesjaUzytkownika, SystemZewnetrznyDC systemZewnetrzny)
        {
            Channel.AktualizujSystemZewnetrzny(sesjaUzytkownika, systemZewnetrzny);
        }

        public long DodajSystemZewnetrzny(UserSession sesjaUzytkownika, SystemZewnetrznyDC systemZewnetrzny)
        {
            return Channel.DodajSystemZewnetrzny(sesjaUzytkownika, systemZewnetrzny);
        }

        public void UsunSystemZewnetrzny(UserSession sesjaUzytkownika, long systemZewnetrznyId)
        {
            Channel.UsunSystemZewnetrzny(sesjaUzytkownika, systemZewnetrznyId);
        }


        /// <summary>
        /// Takes no session argument at all, as does GetCountiesCodes further down.
        /// </summary>
        public IEnumerable<TypySystemowZewnetrznychDC> PobierzTypySystemowZewnetrznych()
        {
            return Channel.PobierzTypySystemowZewnetrznych();
        }

        public PobierzCertyfikatyDC PobierzCertyfikaty(UserSession sesjaUzytkownika, int start, int limit,
                                                       List<FiltrDC> filtry, long systemZewnetrznyId)
        {
            return Channel.PobierzCertyfikaty(sesjaUzytkownika, start, limit, filtry,systemZewnetrznyId);
        }

        public void DodajCertyfikat(UserSession sesjaUzytkownika, CertyfikatyDC certyfikat)
        {
            Channel.DodajCertyfikat(sesjaUzytkownika, certyfikat);
        }

        public void UsunCertyfikat(UserSession sesjaUzytkownika, long certyfikatId)
        {
            Channel.UsunCertyfikat(sesjaUzytkownika, certyfikatId);
        }

        public PobierzObszaryDC PobierzObszary(UserSession sesjaUzytkownika, int start, int limit, List<FiltrDC> filtry, long systemZewnetrznyId)
        {
            return Channel.PobierzObszary(sesjaUzytkownika, start, limit, filtry, systemZewnetrznyId);
        }

        public void DodajObszar(UserSession sesjaUzytkownika, ObszarDC obszar)
        {
            Channel.DodajObszar(sesjaUzytkownika, obszar);
        }

        public void EdytujObszar(UserSession sesjaUzytkownika, ObszarDC obszar)
        {
            Channel.EdytujObszar(sesjaUzytkownika, obszar);
        }

        /// <summary>
        /// GetSprawWewFile has two overloads: this one omits rozszerzenie, and the later one
        /// forwards it as a third argument, each to the matching channel overload. Here
        /// sesjaUzytkownika is a string, not a UserSession.
        /// </summary>
        public string GetSprawWewFile(string sesjaUzytkownika, long idZlecenia)
        {
            return Channel.GetSprawWewFile(sesjaUzytkownika, idZlecenia);
        }

        /// <summary>
        /// Returns the IEnumerable&lt;string&gt; straight from the channel; no list is built on
        /// this side.
        /// </summary>
        public IEnumerable<string> GetCountiesCodes()
        {
            return Channel.GetCountiesCodes();
        }

        public string GetSprawWewFile(string sesjaUzytkownika, long idZlecenia, string rozszerzenie)
        {
            return Channel.GetSprawWewFile(sesjaUzytkownika, idZlecenia, rozszerzenie);
        }
    }
}
