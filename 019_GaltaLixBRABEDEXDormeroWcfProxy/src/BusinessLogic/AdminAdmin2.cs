/*
 * Forwards each IAdmin2 operation to an AdminAdmin2Client, one call at a time. Every method gets a
 * fresh client from CreateClient, passes its own arguments through unchanged and in the same
 * order, and returns the client's result as it is. On any exception the method hands it to
 * LogError, which writes it through the shared Logger, and then rethrows it to the caller. A
 * finally block closes the client after success and after failure alike, so no client outlives the
 * call that made it. The only state kept between calls is the Logger built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm.Skorowidze;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.SystemyZewnetrzne;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic
{
    /// <summary>
    /// No client is kept in a field, so one instance can serve many calls in a row; each method
    /// opens and closes its own client.
    /// </summary>
    public class AdminAdmin2 : IAdmin2
    {
        /// <summary>
        /// Returns a new client on every call. The methods below depend on this, because each
        /// closes the client it received in its finally block and never uses it again.
        /// </summary>
        private static AdminAdmin2Client CreateClient()
        {
            return new AdminAdmin2Client();
        }

        /// <summary>
        /// Set once in the constructor and read only by LogError; this is the only instance state.
        /// </summary>
        private readonly Logger Log;

        public AdminAdmin2()
        {
            // GetType returns the runtime type, so a derived class would log under its own type
            // rather than AdminAdmin2.
            Log = new Logger(this.GetType());
        }

        public void LogError(Exception exception)
        {
            // Every operation logs the same fixed text, so which call failed can be told only from
            // the exception and its stack trace.
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

		/// <summary>
		/// Sends the role and its component key/value pairs in one call. The list goes out exactly
		/// as given, so an empty or null list reaches the service unchanged.
		/// </summary>
		public UR_ROLE SaveRole(string pSessionGuid, UR_ROLE pRole, List<KeyValuePair<string, string>> pRoleComponents)
		{
			// Created before the try, so if construction itself throws, nothing is logged here and
			// Close is never reached.
			AdminAdmin2Client client = CreateClient();
			try
			{
				// The return value is computed before the finally block runs, so Close happens
				// after the result is obtained but before the caller receives it.
				return client.SaveRole(pSessionGuid, pRole, pRoleComponents);
			}
			catch (Exception ex)
			{
				// Logging happens before the rethrow, so every failure is recorded here even if
				// the caller later catches and handles it.
				LogError(ex);
				// A bare throw rethrows the same exception with its original stack trace, which
				// throw ex would reset.
				throw;
			}
			finally
			{
				// Runs on both the success path and the rethrow path.
				client.Close();
			}
		}

		/// <summary>
		/// Needs only the session; the service decides what the list contains.
		/// </summary>
		public List<UR_OPERACJE> GetAllOperations(string pSessionGuid)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAllOperations(pSessionGuid);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// start and limit page the rows and sort and dir choose the order. None of them is checked
		/// here: start 20 with limit 10 reaches the service exactly as 20 and 10.
		/// </summary>
		public DDGLongStringBool GetRoleReports(string pSessionGuid, string pRoleId, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetRoleReports(pSessionGuid, pRoleId, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Takes the same paging and sorting arguments as GetRoleReports and forwards them in the
		/// same order.
		/// </summary>
		public DDGLongStringBool GetRoleServices(string pSessionGuid, string pRoleId, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetRoleServices(pSessionGuid, pRoleId, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Pages with start and limit only; this call has no sort or direction arguments.
		/// </summary>
		public DDGRoleMappings GetRoleMappings(string pSessionGuid, string pRoleId, int start, int limit)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetRoleMappings(pSessionGuid, pRoleId, start, limit);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Like GetAllOperations, it takes only the session and returns the whole list.
		/// </summary>
		public List<UR_MODULY> GetAllModules(string pSessionGuid)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAllModules(pSessionGuid);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns every layer for the session, with no paging.
		/// </summary>
		public List<UR_LAYER> GetAllLayers(string pSessionGuid)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAllLayers(pSessionGuid);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns every layer attribute for the session, with no paging.
		/// </summary>
		public List<UR_LAYER_ATTRIBUTE> GetAllAttributes(string pSessionGuid)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAllAttributes(pSessionGuid);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// The nullable start and limit are forwarded as null when absent, which leaves any default
		/// to the service. pWithHistory is a string, not a bool. doNotLog goes only to the service;
		/// LogError here still runs on every failure.
		/// </summary>
		public DDGRoles GetAllRoles(string pSessionGuid, string pWithHistory, string filter, long? pObjectID, int? start, int? limit, string sort, string dir, bool doNotLog)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAllRoles(pSessionGuid, pWithHistory, filter, pObjectID, start, limit, sort, dir, doNotLog);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns nothing, so success is shown only by the absence of an exception.
		/// </summary>
		public void RemoveRoles(string pSessionGuid, List<UR_ROLE> pRoles)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.RemoveRoles(pSessionGuid, pRoles);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Paging is nullable here as in GetAllRoles, and null values are forwarded as they are.
		/// </summary>
		public DDGServices GetAllServices(string pSessionGuid, int? start, int? limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAllServices(pSessionGuid, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Removes the given services in a single call. The outcome is seen only through an
		/// exception or its absence.
		/// </summary>
		public void RemoveServices(string pSessionGuid, List<UR_SERVICE> pServices)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.RemoveServices(pSessionGuid, pServices);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns whatever the service sends back for the saved service, not the pService instance
		/// that was passed in.
		/// </summary>
		public UR_SERVICE SaveService(string pSessionGuid, UR_SERVICE pService)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.SaveService(pSessionGuid, pService);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// The attribute is identified by a string id and forwarded without any check.
		/// </summary>
		public void RemoveLayerAttribute(string pSessionGuid, string pLayerAttributeId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.RemoveLayerAttribute(pSessionGuid, pLayerAttributeId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Removes a layer by its string id. Nothing is returned.
		/// </summary>
		public void RemoveLayer(string pSessionGuid, string pLayerId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.RemoveLayer(pSessionGuid, pLayerId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns the service's version of the layer, which the caller should use in place of
		/// pLayer.
		/// </summary>
		public UR_LAYER SaveLayer(string pSessionGuid, UR_LAYER pLayer)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.SaveLayer(pSessionGuid, pLayer);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Fetches one layer by id; what happens for an unknown id is up to the service.
		/// </summary>
		public UR_LAYER GetLayer(string pSessionGuid, string pLayerId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetLayer(pSessionGuid, pLayerId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Fetches one layer attribute by id.
		/// </summary>
		public UR_LAYER_ATTRIBUTE GetAttribute(string pSessionGuid, string pAttributeId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetAttribute(pSessionGuid, pAttributeId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns the attribute object that the service sends back after saving.
		/// </summary>
		public UR_LAYER_ATTRIBUTE SaveLayerAttribute(string pSessionGuid, UR_LAYER_ATTRIBUTE pLayerAttribute)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.SaveLayerAttribute(pSessionGuid, pLayerAttribute);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Takes the object id as a string; no paging applies to this call.
		/// </summary>
		public DDGSzczegolyBiz GetBusinessDetails(string pSessionGuid, string objectId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetBusinessDetails(pSessionGuid, objectId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// The same lookup as GetBusinessDetails, with start and limit added for paging.
		/// </summary>
		public DDGSzczegolyBizIIP GetBusinessDetailsIIP(string pSessionGuid, string objectId, int start, int limit)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetBusinessDetailsIIP(pSessionGuid, objectId, start, limit);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// The date bounds arrive as strings and the three status flags as separate bools. Nothing
		/// here parses, checks or combines them.
		/// </summary>
		public DDGOperacjeBiz GetBusinessOperations(string pSessionGuid, string IdOpList, string UsernameList, string DataOd, string DataDo, bool rozpoczeta, bool zak_powodzeniem, bool zak_bledem, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetBusinessOperations(pSessionGuid, IdOpList, UsernameList, DataOd, DataDo, rozpoczeta, zak_powodzeniem, zak_bledem, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Takes the same arguments as GetBusinessOperations, with the filter list added last in
		/// the call.
		/// </summary>
		public DDGOperacjeBiz GetBusinessOperations2(string pSessionGuid, string IdOpList, string UsernameList, string DataOd, string DataDo, bool rozpoczeta, bool zak_powodzeniem, bool zak_bledem, int start, int limit, string sort, string dir, List<FiltrDC> filtry)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetBusinessOperations2(pSessionGuid, IdOpList, UsernameList, DataOd, DataDo, rozpoczeta, zak_powodzeniem, zak_bledem, start, limit, sort, dir, filtry);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// pUserName is a bool flag passed beside pValue; its meaning is decided by the service.
		/// </summary>
		public WartosciKolumnDictionary GetUserDictionary(string pSessionGuid, bool pUserName, string pValue, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetUserDictionary(pSessionGuid, pUserName, pValue, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// A paged, sorted lookup by pValue that returns the same dictionary type as
		/// GetUserDictionary.
		/// </summary>
		public WartosciKolumnDictionary GetIdZlecenia(string pSessionGuid, string pValue, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetIdZlecenia(pSessionGuid, pValue, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Needs only the session; the whole tree comes back in one list.
		/// </summary>
		public List<BIZ_TREE_ROOT> GetOperationTypeTree(string pSessionGuid)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetOperationTypeTree(pSessionGuid);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Uses the same lookup shape as GetIdZlecenia: value, paging and sort.
		/// </summary>
		public WartosciKolumnDictionary GetRecipientDictionary(string pSessionGuid, string pValue, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetRecipientDictionary(pSessionGuid, pValue, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// All twenty arguments are positional and most are strings. Reordering them in either
		/// signature would still compile but would send values to the wrong parameters.
		/// </summary>
		public DDGRejDanychOsob GetPersonalDataRegistry(string pSessionGuid, string Zapisanie, string Prezentacja, string Wydanie, string Modyfikacja, string UsernameList, string NazwyOdbiorcow, string DataOd, string DataDo, string OFNazwisko, string OFImie, string OFImieOjca, string OFPesel, string OFNazwiskoDrugie, string OFImieDrugie, string OFImieMatki, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetPersonalDataRegistry(pSessionGuid, Zapisanie, Prezentacja, Wydanie, Modyfikacja, UsernameList, NazwyOdbiorcow, DataOd, DataDo, OFNazwisko, OFImie, OFImieOjca, OFPesel, OFNazwiskoDrugie, OFImieDrugie, OFImieMatki, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// rodzaj is an int selector passed with param unchanged.
		/// </summary>
		public DDGZasilanieCombo GetValuesForComboBox(string pSessionGuid, string param, int rodzaj)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetValuesForComboBox(pSessionGuid, param, rodzaj);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Both date bounds stay strings, as in GetBusinessOperations, and are followed by paging
		/// and sort.
		/// </summary>
		public DDGZasilanieGrid GetValuesForGrid(string pSessionGuid, string operacje, string idPow, string idJewid, string terPow, string terJewid, string DataOd, string DataDo, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetValuesForGrid(pSessionGuid, operacje, idPow, idJewid, terPow, terJewid, DataOd, DataDo, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// The four string arrays are passed exactly as given, together with the rodzaj and typ
		/// ints.
		/// </summary>
		public WynikZlecenia OrderEgibDataLoadReport(string pSessionGuid, string[] status_op, string[] username, string[] obszar, string[] data, int rodzaj, int typ)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.OrderEgibDataLoadReport(pSessionGuid, status_op, username, obszar, data, rodzaj, typ);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Pages with start and limit only.
		/// </summary>
		public SysZewMainGridData GetExternalSystems(string pSessionGuid, int start, int limit)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetExternalSystems(pSessionGuid, start, limit);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Identifies the user by the long id_usera rather than by a session-derived id.
		/// </summary>
		public DDGCertyfikaty LoadCertificates(string pSessionGuid, long id_usera)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.LoadCertificates(pSessionGuid, id_usera);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// The certificate content goes out as an object array, along with the test flag, and the
		/// service's message object is returned.
		/// </summary>
		public DDGCertyfikatKomunikat SaveCertificate(string pSessionGuid, long id_uz_cert, string nazwa, string kod, string id_typ, object[] tablica_cert, bool test)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.SaveCertificate(pSessionGuid, id_uz_cert, nazwa, kod, id_typ, tablica_cert, test);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Here dir comes before sort, the reverse of the other methods, and the call keeps that
		/// order. Swapping them would compile but would send the sort column as the direction.
		/// </summary>
		public DDGSlownikiAdministracja GetDictionariesForAdministration(string pSessionGuid, string idSlownika, string stanyHist, int start, int limit, string dir, string sort)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetDictionariesForAdministration(pSessionGuid, idSlownika, stanyHist, start, limit, dir, sort);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns the service's string reply for the activation change.
		/// </summary>
		public string UpdateDictionary(string pSessionGuid, bool czyAktywny, string idSlownika)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.UpdateDictionary(pSessionGuid, czyAktywny, idSlownika);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Needs only the session and returns the same combo type as GetValuesForComboBox.
		/// </summary>
		public DDGZasilanieCombo LoadSystemTypes(string pSessionGuid)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.LoadSystemTypes(pSessionGuid);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Looks up the details by an operation id passed as a string.
		/// </summary>
		public DFZasilanieSzczegoly GetFeedFormDetails(string pSessionGuid, string idOperacji)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetFeedFormDetails(pSessionGuid, idOperacji);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns key/value pairs of the same shape that SaveRole accepts as role components.
		/// </summary>
		public List<KeyValuePair<string, string>> GetRoleComponentIds(string pSessionGuid, string pRoleId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetRoleComponentIds(pSessionGuid, pRoleId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Takes no session. The stream is not read, closed or disposed here, so it stays owned by
		/// the caller; the finally block closes only the client.
		/// </summary>
		public CertyfikatyDC LoadCertificate(Stream stream)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.LoadCertificate(stream);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Dates and status are strings, forwarded unparsed, followed by paging and sort.
		/// </summary>
		public DDGZlecSprawWew GetZleceniaSprawWew(string pSessionGuid, string nazwaSprawozdania, string identyfikatorZlecenia, string nazwaUzytkownika, string dataOd, string dataDo, string statusZlecenia, int start, int limit, string sort, string dir)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetZleceniaSprawWew(pSessionGuid, nazwaSprawozdania, identyfikatorZlecenia, nazwaUzytkownika, dataOd, dataDo, statusZlecenia, start, limit, sort, dir);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// From here on several methods take a UserSession object instead of a session guid string.
		/// </summary>
		public PobierzSystemyZewnetrzneDC PobierzSystemyZewnetrzne(UserSession sesjaUzytkownika, int start, int limit, List<FiltrDC> filtry, string poleSortowania, string porzadekSortowania)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.PobierzSystemyZewnetrzne(sesjaUzytkownika, start, limit, filtry, poleSortowania, porzadekSortowania);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Fetches one external system by its long id.
		/// </summary>
		public SystemZewnetrznyDC PobierzSystemZewnetrzny(UserSession sesjaUzytkownika, long systemZewnetrznyId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.PobierzSystemZewnetrzny(sesjaUzytkownika, systemZewnetrznyId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Updates in place and returns nothing.
		/// </summary>
		public void AktualizujSystemZewnetrzny(UserSession sesjaUzytkownika, SystemZewnetrznyDC systemZewnetrzny)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.AktualizujSystemZewnetrzny(sesjaUzytkownika, systemZewnetrzny);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Returns the long id that the service gives the newly added system.
		/// </summary>
		public long DodajSystemZewnetrzny(UserSession sesjaUzytkownika, SystemZewnetrznyDC systemZewnetrzny)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.DodajSystemZewnetrzny(sesjaUzytkownika, systemZewnetrzny);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Deletes by id; nothing is returned.
		/// </summary>
		public void UsunSystemZewnetrzny(UserSession sesjaUzytkownika, long systemZewnetrznyId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.UsunSystemZewnetrzny(sesjaUzytkownika, systemZewnetrznyId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Takes no session argument at all.
		/// </summary>
		public IEnumerable<TypySystemowZewnetrznychDC> PobierzTypySystemowZewnetrznych()
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.PobierzTypySystemowZewnetrznych();
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Lists the certificates of the external system given by systemZewnetrznyId, paged and
		/// filtered.
		/// </summary>
		public PobierzCertyfikatyDC PobierzCertyfikaty(UserSession sesjaUzytkownika, int start, int limit, List<FiltrDC> filtry, long systemZewnetrznyId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.PobierzCertyfikaty(sesjaUzytkownika, start, limit, filtry, systemZewnetrznyId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Adds the given certificate object; nothing is returned.
		/// </summary>
		public void DodajCertyfikat(UserSession sesjaUzytkownika, CertyfikatyDC certyfikat)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.DodajCertyfikat(sesjaUzytkownika, certyfikat);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Deletes a certificate by its long id.
		/// </summary>
		public void UsunCertyfikat(UserSession sesjaUzytkownika, long certyfikatId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.UsunCertyfikat(sesjaUzytkownika, certyfikatId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Lists the areas of the external system given by systemZewnetrznyId, paged and filtered.
		/// </summary>
		public PobierzObszaryDC PobierzObszary(UserSession sesjaUzytkownika, int start, int limit, List<FiltrDC> filtry, long systemZewnetrznyId)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.PobierzObszary(sesjaUzytkownika, start, limit, filtry, systemZewnetrznyId);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Adds the given area and returns nothing.
		/// </summary>
		public void DodajObszar(UserSession sesjaUzytkownika, ObszarDC obszar)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.DodajObszar(sesjaUzytkownika, obszar);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Sends the edited area object whole.
		/// </summary>
		public void EdytujObszar(UserSession sesjaUzytkownika, ObszarDC obszar)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				client.EdytujObszar(sesjaUzytkownika, obszar);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Despite its name, sesjaUzytkownika is a session string, like pSessionGuid in the
		/// overload below.
		/// </summary>
		public string GetSprawWewFile(string sesjaUzytkownika, long idZlecenia)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetSprawWewFile(sesjaUzytkownika, idZlecenia);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// Takes no session argument.
		/// </summary>
		public IEnumerable<string> GetCountiesCodes()
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetCountiesCodes();
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}

		/// <summary>
		/// An overload that adds rozszerzenie; the compiler chooses it by argument count.
		/// </summary>
		public string GetSprawWewFile(string pSessionGuid, long idZlecenia, string rozszerzenie)
		{
			AdminAdmin2Client client = CreateClient();
			try
			{
				return client.GetSprawWewFile(pSessionGuid, idZlecenia, rozszerzenie);
			}
			catch (Exception ex)
			{
				LogError(ex);
				throw;
			}
			finally
			{
				client.Close();
			}
		}
	}
}
