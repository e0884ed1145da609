/*
 * Exposes the search and lookup operations of IWyszukiwanie by handing each call to a remote
 * client, one client per call. Every method has the same shape: CreateClient builds a fresh
 * client, most methods write a debug line, and the arguments go to the matching remote operation
 * unchanged. The remote result is returned as is. A thrown exception goes through LogError and is
 * rethrown, and a finally block or a using statement closes the client on both paths. The only
 * shared state is the logger field, so the methods need no call order and keep nothing between
 * calls.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;
using Pelrenor.Common.Spatial.Geometry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    /// <summary>
    /// Forwards each IWyszukiwanie call to the remote registry service over WCF. Every call builds
    /// its own BrabedexAdminEgbilWyszukiwanieClient and closes it once the call ends, so no channel is
    /// shared between calls or threads. A failure is logged and then rethrown unchanged to the
    /// caller.
    /// </summary>
    public partial class BrabedexAdminEgbilWyszukiwanie : IWyszukiwanie
    {
        /// <summary>
        /// Created once per proxy instance and used by every method. It is the class's only field,
        /// so the proxy itself carries no data from one call to the next.
        /// </summary>
        private readonly Logger Log;

        public BrabedexAdminEgbilWyszukiwanie()
        {
            // GetType() returns the runtime type, so an instance of a derived class would log
            // under the derived type's name rather than this class's name.
            Log = new Logger(GetType());
        }

        #region PodajOpisObiektuXY

        /// <summary>
        /// Sends the point coordinates and the list of layer ids to the service unchanged and
        /// returns the service's text as is; nothing here checks the coordinates or the layer list.
        /// </summary>
        public string PodajOpisObiektuXY(UserSession pUserSession, decimal pX, decimal pY, List<int> pWarstwy)
        {
            // The client is created before the try block, so an exception thrown while building it
            // reaches the caller directly, without LogError and without a Close call.
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // The message is concatenated on every call, whatever the logging level, because
                // this line has no IsDebugEnabled guard.
                Log.Instance.Debug("Podaj ois obiektu XY, X: : " + pX + " Y: " + pY);
                // Returning from inside try still runs the finally block, so the client is closed
                // after the result has been read and before the caller receives it.
                return client.PodajOpisObiektuXY(pUserSession, pX, pY, pWarstwy);
            }
            catch (Exception ex)
            {
                // Writes the exception with a fixed message that every method shares and that
                // names no operation, so only the exception and its stack trace show which call
                // failed.
                LogError(ex);
                // A bare throw keeps the original exception object and its stack trace; writing
                // throw ex here would restart the trace at this method.
                throw;
            }
            finally
            {
                // CreateClient always returns a new object, so this test passes whenever the try
                // block was entered; Close then runs on both the success path and the failure
                // path.
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajOpisObiektuXY

        #region PodajListeWojewodztw

        /// <summary>
        /// The default Kod applies only when the caller's compile-time type is this class, because
        /// C# takes optional parameter values from the declared type at the call site; calls made
        /// through IWyszukiwanie use whatever default the interface declares.
        /// </summary>
        public IList<DDWojewodztwo> PodajListeWojewodztw(UserSession pUserSession, PoleSortowania poleSortowania = PoleSortowania.Kod)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajListeWojewodztw");
                // The sort field is forwarded unchanged, so the order of the returned list is set
                // by the service, not by this proxy.
                return client.PodajListeWojewodztw(pUserSession, poleSortowania);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListeWojewodztw

        #region PodajListeJednostekEwidencyjnychDlaGminy

        /// <summary>
        /// Takes one id and a sort field and forwards both unchanged. It returns DDGmina items, the
        /// same item type as PodajListeGminDlaPowiatu, but through a different remote operation.
        /// </summary>
        public IList<DDGmina> PodajListeJednostekEwidencyjnychDlaGminy(UserSession pUserSession, long idGminyS, PoleSortowania poleSortowania = PoleSortowania.Kod)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajListeJednostekEwidencyjnychDlaGminy: " + idGminyS);
                // The id is logged before this call, so the log shows which id was asked for even
                // when the call fails.
                return client.PodajListeJednostekEwidencyjnychDlaGminy(pUserSession, idGminyS, poleSortowania);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListeJednostekEwidencyjnychDlaGminy

        #region PodajListeGminDlaPowiatu

        /// <summary>
        /// Forwards the id and the sort field as given; the method filters and sorts nothing on
        /// this side.
        /// </summary>
        public IList<DDGmina> PodajListeGminDlaPowiatu(UserSession pUserSession, long idPowiatu, PoleSortowania poleSortowania = PoleSortowania.Kod)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajListeGminDlaPowiatu: " + idPowiatu);
                return client.PodajListeGminDlaPowiatu(pUserSession, idPowiatu, poleSortowania);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListeGminDlaPowiatu

        #region PodajListObrebow

        /// <summary>
        /// Takes a list of ids rather than a single id. A null or empty list is forwarded as it is;
        /// how it is answered depends only on the service.
        /// </summary>
        public IList<DDGObreb> PodajListObrebow(UserSession pUserSession, List<long> idGmin)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // Unlike the single-id methods, this log line records no ids, so the log doesn't
                // show which ids were requested.
                Log.Instance.Debug("PodajListObrebow");
                return client.PodajListObrebow(pUserSession, idGmin);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListObrebow

        #region PodajListePowiatowDlaWojewodztwa

        /// <summary>
        /// Follows the same single-id pattern as the other list methods: one id and an optional
        /// sort field, with the service's list returned unchanged.
        /// </summary>
        public IList<DDGPowiat> PodajListePowiatowDlaWojewodztwa(UserSession pUserSession, long idWojewodztwa, PoleSortowania poleSortowania = PoleSortowania.Kod)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajListePowiatowDlaWojewodztwa  for id: " + idWojewodztwa);

                // The result is returned without any count or null check, so a null list from the
                // service reaches the caller as null.
                return client.PodajListePowiatowDlaWojewodztwa(pUserSession, idWojewodztwa, poleSortowania);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListePowiatowDlaWojewodztwa

        #region PodajArkusze

        /// <summary>
        /// Takes a list of ids and forwards it unchanged; an empty or null list is not handled
        /// specially here.
        /// </summary>
        public IList<DDGArkusz> PodajArkusze(UserSession pUserSession, List<long> idObrebow)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajArkusze");
                return client.PodajArkusze(pUserSession, idObrebow);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajArkusze

        #region PodajKlasouzytki

        /// <summary>
        /// Takes one id and returns the service's list for it; the id appears in the debug line so
        /// that failed calls can be matched to their input in the log.
        /// </summary>
        public IList<DDGKlasouzytek> PodajKlasouzytkiNaDz(UserSession pUserSession, long idDzialki)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajKlasouzytkiNaDz - Get object for id: " + idDzialki);
                return client.PodajKlasouzytkiNaDz(pUserSession, idDzialki);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajKlasouzytki

        #region PodajAdresy

        /// <summary>
        /// One of several methods (PodajAdresy, PodajPunktyGr, PodajDokumenty, PodajUwagi) that
        /// share one shape: a single long id in and the service's list out, with the id written to
        /// the debug log first.
        /// </summary>
        public IList<DDGAdres> PodajAdresy(UserSession pUserSession, long idObiektu)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajAdresy - Get object for id: " + idObiektu);
                return client.PodajAdresy(pUserSession, idObiektu);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajAdresy

        #region PodajPunktyGr

        /// <summary>
        /// Forwards the id unchanged; the proxy adds no paging or sorting to the returned list.
        /// </summary>
        public IList<DDGPunktGraniczny> PodajPunktyGr(UserSession pUserSession, long idDzialki)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajPunktyGr - Get object for id: " + idDzialki);
                return client.PodajPunktyGr(pUserSession, idDzialki);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajPunktyGr

        #region PodajDokumenty

        /// <summary>
        /// Returns the service's list for the given object id without changes.
        /// </summary>
        public IList<DDGDokument> PodajDokumenty(UserSession pUserSession, long idObiektu)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajDokumenty - Get object for id: " + idObiektu);
                return client.PodajDokumenty(pUserSession, idObiektu);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajDokumenty

        #region PodajUwagi

        /// <summary>
        /// Same single-id pattern; the debug line format matches the neighbouring methods, so these
        /// calls can only be told apart in the log by their method-name prefix.
        /// </summary>
        public IList<DDGUwaga> PodajUwagi(UserSession pUserSession, long idObiektu)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajUwagi - Get object for id: " + idObiektu);
                return client.PodajUwagi(pUserSession, idObiektu);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajUwagi

        #region PodajZmiany

        /// <summary>
        /// Besides the id, passes the object class on to the service; the class value is not
        /// logged, only the id.
        /// </summary>
        public IList<DDGZmiana> PodajZmiany(UserSession pUserSession, long idObiektu, EKlasaObiektu klasaObiektuZmienianego)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajZmiany - Get object for id: " + idObiektu);
                return client.PodajZmiany(pUserSession, idObiektu, klasaObiektuZmienianego);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajZmiany

        #region PodajObiektPoXY

        /// <summary>
        /// Takes the same point and layer arguments as PodajOpisObiektuXY and returns the string it
        /// receives from the client.
        /// </summary>
        public string PodajObiektPoXY(UserSession pUserSession, decimal pX, decimal pY, List<int> pWarstwy)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajObiekt - Get object for X: " + pX + " Y:" + pY);
                return client.PodajOpisObiektuXY(pUserSession, pX, pY, pWarstwy);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajObiektPoXY

        #region PodajObiekt

        /// <summary>
        /// Both flags are forwarded unchanged, so whether merged shares are used and whether
        /// geometry is loaded is decided by the service from these values.
        /// </summary>
        public DDGObiekt PodajObiekt(UserSession pUserSession, long pIdObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajObiekt - Get object for id: " + pIdObiektu);
                // Returns a single object and does no null check, so whatever the service returns
                // for an unknown id reaches the caller unchanged.
                return client.PodajObiekt(pUserSession, pIdObiektu, pOperujUdzialamiScalonymi, pLadujGeometrie);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajObiekt

        #region PodajObiektKlasy

        /// <summary>
        /// Class-specific variant of PodajObiekt: the extra class argument is forwarded together
        /// with the same two flags.
        /// </summary>
        public DDGObiekt PodajObiektKlasy(UserSession pUserSession, long pIdObiektu, EKlasaObiektu pKlasaObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // The debug text is the same as in PodajObiekt, so the log doesn't show whether
                // the class-specific form was called.
                Log.Instance.Debug("PodajObiekt - Get object for id: " + pIdObiektu);
                return client.PodajObiektKlasy(pUserSession, pIdObiektu, pKlasaObiektu, pOperujUdzialamiScalonymi, pLadujGeometrie);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajObiektKlasy

        #region PodajObiekty

        /// <summary>
        /// Fetches several objects in one remote round trip instead of one PodajObiekt call per id;
        /// the id list is forwarded as given.
        /// </summary>
        public IList<DDGObiekt> PodajObiekty(UserSession pUserSession, IList<long> pIdObiektow, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajObiekty");
                return client.PodajObiekty(pUserSession, pIdObiektow, pOperujUdzialamiScalonymi, pLadujGeometrie);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajObiekty

        #region PodajObiektyKlasy

        /// <summary>
        /// Class-specific batch variant; the ids, the class and both flags go to the service in one
        /// call.
        /// </summary>
        public IList<DDGObiekt> PodajObiektyKlasy(UserSession pUserSession, IList<long> pIdObiektow, EKlasaObiektu pKlasaObiektu, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // Logs the same text as PodajObiekty, so the two batch methods look alike in the
                // log.
                Log.Instance.Debug("PodajObiekty");
                return client.PodajObiektyKlasy(pUserSession, pIdObiektow, pKlasaObiektu, pOperujUdzialamiScalonymi, pLadujGeometrie);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajObiektyKlasy

        #region PodajListeObiektow

        /// <summary>
        /// pTotal is filled by the remote call. C# requires an out parameter to be set before a
        /// normal return, and the forwarded call does that. If the call throws, the caller gets no
        /// value. pStart and pLimit are nullable and are passed on unchanged for paging.
        /// </summary>
        public IList<DDGObiekt> PodajListeObiektow(UserSession pUserSession, EKlasaObiektu klasaObiektowWyszukiwanych, long idObiektu, EKlasaObiektu klasaObiektu, out long pTotal, int? pStart, int? pLimit, string pPoleSortowania, string pKierunekSortowania)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // Reads pUserSession.KontekstDanych, so a null session throws a
                // NullReferenceException here before any remote call; that exception is logged and
                // rethrown like a service failure, and the client is still closed.
                Log.Instance.Debug(string.Format("PodajListeObiektow of type '{0}' for state '{1}'. Get object for id: {2} invoked.", klasaObiektu, pUserSession.KontekstDanych, idObiektu));

                // The result is kept in a local so that its size can be logged before it is
                // returned.
                var result = client.PodajListeObiektow(pUserSession, klasaObiektowWyszukiwanych, idObiektu, klasaObiektu, out pTotal, pStart, pLimit, pPoleSortowania, pKierunekSortowania);

                // The guard skips string.Format and result.Count when debug logging is off. When
                // it is on, a null result throws at result.Count and is then logged and rethrown
                // as a failure.
                if (Log.Instance.IsDebugEnabled)
                {
                    Log.Instance.Debug(string.Format("PodajListeObiektow of type '{0}' for state '{1}'. Get object for id: {2}. Returned {3} objects.", klasaObiektu, pUserSession.KontekstDanych, idObiektu, result.Count));
                }

                return result;
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListeObiektow

        /// <summary>
        /// Every catch block in the class calls this single method, so changing the error message
        /// or the level here changes it for all operations at once.
        /// </summary>
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        /// <summary>
        /// The only place where clients are built. Each method calls it once and closes what it
        /// gets, so no client object outlives a single operation.
        /// </summary>
        private static BrabedexAdminEgbilWyszukiwanieClient CreateClient()
        {
            return new BrabedexAdminEgbilWyszukiwanieClient();
        }

        #region Wyszukiwanie

        /// <summary>
        /// Writes no debug line. totalCount is an int passed by value, so nothing comes back
        /// through it; paging, sorting and the include, exclude and extra id lists all go to the
        /// service unchanged.
        /// </summary>
        public DCQueryResult PodajRezultatZapytania(
            UserSession pUserSession,
            DCQueryBase pZapytanie,
            List<long> pIdObiektowDodatkowych,
            string pPoleSortowania,
            string pKierunekSortowania,
            int? pElementyOd,
            int? pLiczbaElementow,
            List<long> pIdObiektowDoPominiecia,
            List<long> pIdObiektowDoZwrocenia, int totalCount)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // All ten arguments are forwarded in the declared order; swapping two lists of the
                // same type here would compile and pass silently.
                return client.PodajRezultatZapytania(pUserSession, pZapytanie, pIdObiektowDodatkowych, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow, pIdObiektowDoPominiecia, pIdObiektowDoZwrocenia, totalCount);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <summary>
        /// pBufor is nullable and forwarded as is, so the proxy doesn't choose a buffer when none
        /// is given.
        /// </summary>
        public DCQueryResult PodajObiektyWRelacjiGeom(
            UserSession pUserSession,
            EKlasaObiektu pKlasaObiektowFiltr,
            List<long> pIdObiektowFiltr,
            decimal? pBufor,
            EKlasaObiektu pKlasaObiektowWyszukiwana,
            string pPoleSortowania,
            string pKierunekSortowania,
            int? pElementyOd,
            int? pLiczbaElementow,
            List<long> pIdObiektowDoPominiecia)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // Ten arguments are forwarded positionally, including three string or nullable-int
                // pairs of the same type, so their order must match the client's signature
                // exactly.
                return client.PodajObiektyWRelacjiGeom(pUserSession, pKlasaObiektowFiltr, pIdObiektowFiltr, pBufor, pKlasaObiektowWyszukiwana, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow, pIdObiektowDoPominiecia);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public DCQueryBase PodajNoweZapytanie(UserSession pUserSession, EQueryType pTypZapytania, EKlasaObiektu pKlasaObiektu)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // Both enum values are formatted into the debug text before the call, so the log
                // shows which query type and class were requested.
                Log.Instance.Debug(string.Format("PodajNoweZapytanie of type '{0}' for class '{1}' invoked.", pTypZapytania, pKlasaObiektu));
                return client.PodajNoweZapytanie(pUserSession, pTypZapytania, pKlasaObiektu);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public long ZapiszZapytanie(UserSession pUserSession, DCQueryBase pZapytanie, bool pJakoFiltrPrzestrzenny)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // Reads pZapytanie.QueryType before the remote call, so a null query throws here;
                // the exception is logged and rethrown, and the client is still closed.
                Log.Instance.Debug(string.Format("ZapiszZapytanie of type '{0}' invoked.", pZapytanie.QueryType));
                // Returns the long that the service gives for the stored query; the flag is
                // forwarded unchanged.
                return client.ZapiszZapytanie(pUserSession, pZapytanie, pJakoFiltrPrzestrzenny);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public DCQuerySearchResult PodajZapytaniaDlaKlasyObiektow(UserSession pUserSession, EKlasaObiektu pKlasaObiektu, List<EQueryType> pTypyZapytan,
            string pFiltr, string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(string.Format("PodajZapytaniaDlaKlasyObiektow of type '{0}' invoked.", pKlasaObiektu));
                // The result is kept in a local so that TotalCount can be logged before it is
                // returned.
                DCQuerySearchResult result = client.PodajZapytaniaDlaKlasyObiektow(pUserSession, pKlasaObiektu, pTypyZapytan, pFiltr, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow);

                // TotalCount is read only when debug logging is on, so with debug off a null
                // result is returned without an error.
                if (Log.Instance.IsDebugEnabled)
                {
                    Log.Instance.Debug(string.Format("PodajZapytaniaDlaKlasyObiektow of type '{0}'. Returned {1} objects.", pKlasaObiektu, result.TotalCount));
                }

                return result;
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public DCQuerySearchResult PodajZapytaniaDlaListyId(UserSession pUserSession, List<long> pIds,
            string pPoleSortowania, string pKierunekSortowania, int? pElementyOd, int? pLiczbaElementow)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                // pIds.Count is read before the remote call, so a null id list throws here instead
                // of being sent to the service.
                Log.Instance.Debug(string.Format("PodajZapytaniaDlaListyId invoked. Id count: {0}", pIds.Count));
                DCQuerySearchResult result = client.PodajZapytaniaDlaListyId(pUserSession, pIds, pPoleSortowania, pKierunekSortowania, pElementyOd, pLiczbaElementow);

                if (Log.Instance.IsDebugEnabled)
                {
                    // Logs TotalCount as reported by the service, not a count computed from the
                    // returned items.
                    Log.Instance.Debug(string.Format("PodajZapytaniaDlaListyId returned {0} objects.", result.TotalCount));
                }

                return result;
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public DCQueryBase PodajZapytanie(UserSession pUserSession, long pId)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajZapytanie invoked");
                // Returns the query object for the id as the service gives it, with no null check.
                return client.PodajZapytanie(pUserSession, pId);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public void UsunZapytanie(UserSession pUserSession, long pId)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("UsunZapytanie invoked");
                // The remote operation returns nothing, so the only sign of success to the caller
                // is that no exception comes back.
                client.UsunZapytanie(pUserSession, pId);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public DDGPunktAdresowy PodajPunktAdresowy(UserSession pUserSession, long pIdObiektu)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(string.Format("PodajPunktAdresowy invoked for id={0}", pIdObiektu));
                // The id is written into the debug text before the call so a failure can be traced
                // to its input.
                return client.PodajPunktAdresowy(pUserSession, pIdObiektu);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public DDGDziennikZgloszen PodajDziennikDlaTransakcji(UserSession pUserSession, long pIdTrans)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(string.Format("PodajPunktAdresowy invoked for id={0}", pIdTrans));
                // Returns the service's journal object for the given id unchanged.
                return client.PodajDziennikDlaTransakcji(pUserSession, pIdTrans);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public List<string> PodajPodpowiedziWyszukiwanie(UserSession pUserSession, EQueryParam pParametr, EKlasaObiektu pKlasa,
            IList<DCAttributeQueryParameter> pParametry, int? pElementyOd, int? pMaxLiczbaElementow)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(string.Format("PodajPodpowiedziWyszukiwanie invoked for klasa={0}", pKlasa));
                // The parameter list and the paging values go to the service as given; only the
                // class is written to the log.
                return client.PodajPodpowiedziWyszukiwanie(pUserSession, pParametr, pKlasa, pParametry, pElementyOd, pMaxLiczbaElementow);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public List<string> PodajNazwyTabel(UserSession pUserSession, string schematBD, string pFragmentNazwy,
            int? pElementyOd, int? pMaxLiczbaWynikow)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(string.Format("PodajNazwyTabel invoked for schema={0}", schematBD));
                // Only the schema is logged; the name fragment and the paging values are forwarded
                // without being recorded.
                return client.PodajNazwyTabel(pUserSession, schematBD, pFragmentNazwy, pElementyOd, pMaxLiczbaWynikow);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <inheritdoc />
        public List<string> PodajNazwyKolumnTabeli(UserSession pUserSession, string schematBD, string pTabela,
            string pFragmentNazwy, int? pElementyOd, int? pMaxLiczbaWynikow)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(string.Format("PodajNazwyKolumnTabeli invoked for schema={0} and table={1}", schematBD, pTabela));
                // Logs both the schema and the table before the call; the fragment and the paging
                // values go to the service unchanged.
                return client.PodajNazwyKolumnTabeli(pUserSession, schematBD, pTabela, pFragmentNazwy, pElementyOd, pMaxLiczbaWynikow);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion Wyszukiwanie

        #region WyborObiektow

        /// <summary>
        /// Writes no debug line. The selection, its name, its description and the public flag are
        /// forwarded unchanged, and the service's long result is returned.
        /// </summary>
        public long ZapiszWyborObiektow(UserSession pUserSession, DCObjectSelectionBase pWybraneObiekty, string pName, string pDescription, bool pIsPublic)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                return client.ZapiszWyborObiektow(pUserSession, pWybraneObiekty, pName, pDescription, pIsPublic);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <summary>
        /// The buffer distance is forwarded unchanged, and the geometry comes back from the
        /// service; nothing is computed locally.
        /// </summary>
        public Geometry PodajGeometrieBufora(UserSession pUserSession, DCObjectSelectionBase pWybraneObiekty, decimal pBufor)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                return client.PodajGeometrieBufora(pUserSession, pWybraneObiekty, pBufor);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion
        #region Puny
        /// <inheritdoc />
        public string PodajInformacjeDodatkowe(UserSession sesjaUzytkownika, int identyfikatorObiektu, EKlasaObiektu klasaObiektu, int numerStrony,
            int dlugoscStrony)
        {
            // The try wraps the whole using statement, so unlike the other methods a failure
            // inside CreateClient is also logged. The using has already disposed the client by the
            // time the catch block runs.
            try
            {
                // The client is released through Dispose at the end of the using block instead of
                // through an explicit Close in finally; this happens on both the return path and
                // the exception path.
                using (BrabedexAdminEgbilWyszukiwanieClient client = CreateClient())
                {
                    return client.PodajInformacjeDodatkowe(sesjaUzytkownika, identyfikatorObiektu, klasaObiektu, numerStrony, dlugoscStrony);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }

        #endregion Puny


        #region PodajListeObrebowDoWydruku

        /// <summary>
        /// Takes four nullable coordinates, two X and Y pairs, and forwards them unchanged; nulls
        /// are not replaced here.
        /// </summary>
        public string PodajListeObrebowDoWydruku(UserSession pUserSession, decimal? p1X, decimal? p1Y, decimal? p2X, decimal? p2Y)
        {
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("Podaj liste obrebow do wydruku, X1: : " + p1X + " Y1: " + p1Y + " X2:" + p2X + " Y1: " + p2Y);
                // Returns the service's string for the given coordinates without changing it.
                return client.PodajListeObrebowDoWydruku(pUserSession, p1X, p1Y, p2X, p2Y);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        #endregion PodajListeObrebowDoWydruku
        #region PodajListeWyszukiwania
        /// <inheritdoc />
        public Dictionary<EKlasaObiektu, string> PodajListeWyszukiwania(UserSession pUserSession)
        {
            // Returns the dictionary keyed by object class exactly as the service builds it.
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug("PodajListeWyszukiwania invoked");
                return client.PodajListeWyszukiwania(pUserSession);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }
        #endregion

        #region GetIdZlecenDictionary

        /// <summary>
        /// Takes a session id string and a username flag instead of a UserSession, and writes no
        /// debug line; all other arguments go to the service unchanged.
        /// </summary>
        public IdZlecenDictionary GetIdZlecenDictionary(
            string pSessionGuid,
            bool pUserName,
            long kodRaportu,
            string pValue,
            int? start,
            int? limit,
            string sort,
            string dir)
        {
            // CreateClient returns BrabedexAdminEgbilWyszukiwanieClient, so var has the same type
            // here as the explicit declarations in the other methods.
            var client = CreateClient();
            try
            {
                return client.GetIdZlecenDictionary(pSessionGuid, pUserName, kodRaportu, pValue, start, limit, sort, dir);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
            }
        }
        #endregion GetIdZlecenDictionary
    }
}
