/*
 * Implements IGeneratorRaportow by forwarding each report call to a new
 * BrabedexRaportyGeneratorRaportowClient created for that call alone, so no client object is
 * reused between calls. Every method follows the same pattern: make the call, and if it throws,
 * abort the client, log the exception through LogError and rethrow it. The first four methods
 * close the client in a finally block, while the last three rely on a using block to dispose it.
 * In both styles, the result or the exception from the client reaches the caller untouched.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.WyborObiektow;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    public class BrabedexRaportyGeneratorRaportow : IGeneratorRaportow
    {
        /// <summary>
        /// Created once per instance in the constructor; building it can also trigger the one-time
        /// log4net configuration that Logger performs.
        /// </summary>
        private readonly Logger Log;

        public BrabedexRaportyGeneratorRaportow()
        {
            Log = new Logger(GetType());
        }

        #region IGeneratorRaportow

        public ParametryRaportu PodajSzczegolyRaportu(UserSession pUserSession, ERaportBrabedex pRaport, DCObjectSelectionBase pObiektyRaportu)
        {
            var client = CreatClient();

            try
            {
                return client.PodajSzczegolyRaportu(pUserSession, pRaport, pObiektyRaportu);
            }
            catch (Exception ex)
            {
                // Aborting before logging drops the failed client at once instead of closing it
                // gracefully. The bare throw that follows rethrows the same exception with its
                // original stack trace.
                client.Abort();
                LogError(ex);
                throw;
            }
            finally
            {
                // The client is built by a constructor call, so it is not null here; Close runs
                // after both success and failure, and after a failure the client has already been
                // aborted, so Close does nothing.
                if(client != null)
                    client.Close();
            }
        }

        public string WygenerujWykazZmianDlaKrokuAutoryzacji(UserSession pUserSession, long idTransakcji)
        {
            var client = CreatClient();

            try
            {
                return client.WygenerujWykazZmianDlaKrokuAutoryzacji(pUserSession, idTransakcji);
            }
            catch (Exception ex)
            {
                client.Abort();
                LogError(ex);
                throw;
            }
            finally
            {
                if(client != null)
                    client.Close();
            }
        }

        /// <summary>
        /// The out list is filled only by the client call; if that call throws, the exception
        /// leaves this method, so the caller never reads listaIdDanychOsobowych.
        /// </summary>
        public string WygenerujRaport(UserSession pUserSession, ERaportBrabedex raport, EFormatRaport formatRaportu, List<ParametrBase> parametryRaportu, InformacjaOUdostepnianiuDanych pInfo, DCObjectSelectionBase pObiektyRaportu, out List<long> listaIdDanychOsobowych)
        {
            var client = CreatClient();

            try
            {
                return client.WygenerujRaport(pUserSession, raport, formatRaportu, parametryRaportu, pInfo, pObiektyRaportu, out listaIdDanychOsobowych);
            }
            catch (Exception ex)
            {
                client.Abort();
                LogError(ex);
                throw;
            }
            finally
            {
                if(client != null)
                    client.Close();
            }
        }

        public WynikZlecenia ZlecGenerowanieRaportu(UserSession pUserSession, ERaportBrabedex raport, EFormatRaport formatRaportu, List<ParametrBase> parametryRaportu, InformacjaOUdostepnianiuDanych pInfo, DCObjectSelectionBase pObiektyRaportu)
        {
            var client = CreatClient();

            try
            {
                return client.ZlecGenerowanieRaportu(pUserSession, raport, formatRaportu, parametryRaportu, pInfo, pObiektyRaportu);
            }
            catch (Exception ex)
            {
                client.Abort();
                LogError(ex);
                throw;
            }
            finally
            {
                if(client != null)
                    client.Close();
            }
        }

        public DCQueryResult WyszukajZlecenia(UserSession pUserSession, KryteriaWyszukiwaniaZlecen kryteria)
        {
            // The using block disposes the client when it ends, both after a normal return and
            // after the catch has aborted the client and rethrown, so no finally block is written
            // here.
            using (var client = new BrabedexRaportyGeneratorRaportowClient())
            {
                try
                {
                    return client.WyszukajZlecenia(pUserSession, kryteria);
                }
                catch (Exception ex)
                {
                    client.Abort();
                    LogError(ex);
                    throw;
                }
            }
        }

        public string OznaczRaportJakoPrzeczytany(UserSession pUserSession, long id)
        {
            using (var client = new BrabedexRaportyGeneratorRaportowClient())
            {
                try
                {
                    return client.OznaczRaportJakoPrzeczytany(pUserSession, id);
                }
                catch (Exception ex)
                {
                    client.Abort();
                    LogError(ex);
                    throw;
                }
            }
        }

        public string OznaczRaportJakoPrzeczytanyZTypem(UserSession pUserSession, long id, string typPliku)
        {
            using (var client = new BrabedexRaportyGeneratorRaportowClient())
            {
                try
                {
                    return client.OznaczRaportJakoPrzeczytanyZTypem(pUserSession, id, typPliku);
                }
                catch (Exception ex)
                {
                    client.Abort();
                    LogError(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// It is public, so it can be called from outside this class as well. It writes one Error
        /// entry with a fixed message and the exception attached, through the logger built in the
        /// constructor.
        /// </summary>
        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        /// <summary>
        /// Only calls the parameterless constructor. The three using-style methods call that
        /// constructor directly, so a change to how clients are built here reaches only the first
        /// four methods.
        /// </summary>
        private static BrabedexRaportyGeneratorRaportowClient CreatClient()
        {
            return new BrabedexRaportyGeneratorRaportowClient();
        }
        #endregion
    }
}
