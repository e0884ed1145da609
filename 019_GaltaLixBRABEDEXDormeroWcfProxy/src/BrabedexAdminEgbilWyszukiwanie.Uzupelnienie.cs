/*
 * Hides the WCF client's lifetime from callers of the search operations. Every public method packs
 * its arguments into a lambda and hands it, together with the operation's name, to Wywolaj, which
 * obtains a client, runs the lambda, logs, and closes the client. No field here holds a client
 * between calls, so nothing needs opening or disposing from outside. The signatures match
 * BrabedexAdminEgbilWyszukiwanieClient one for one, and arguments and results pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy
{
    /// <summary>
    /// The IWyszukiwanie operations for sheets, related classes, precincts, communes, counties,
    /// survey assortments, documents, attachments, the journal's change range and objects by
    /// register id or transaction, each through Wywolaj: one client per call, errors logged and
    /// rethrown, the client closed in finally.
    /// </summary>
    public partial class BrabedexAdminEgbilWyszukiwanie
    {
        /// <summary>
        /// Runs one remote call: it logs the operation name at debug level, returns the delegate's
        /// result, logs and rethrows any exception, and closes the client in finally whether the
        /// call succeeded or failed. For example, PodajListeGmin(session, ids) logs "PodajListeGmin
        /// invoked.", calls client.PodajListeGmin(session, ids), and closes the client before the
        /// list reaches the caller.
        /// </summary>
        private T Wywolaj<T>(string operacja, Func<BrabedexAdminEgbilWyszukiwanieClient, T> wywolanie)
        {
            // The client is created before the try, so if CreateClient itself throws, neither
            // LogError nor Close runs for this call.
            BrabedexAdminEgbilWyszukiwanieClient client = CreateClient();
            try
            {
                Log.Instance.Debug(operacja + " invoked.");
                // The value is returned from inside the try, and finally still closes the client
                // before control leaves the method.
                return wywolanie(client);
            }
            catch (Exception ex)
            {
                LogError(ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see where the channel actually failed.
                throw;
            }
            finally
            {
                // Guards against CreateClient returning null. In that case the delegate has
                // already failed with a NullReferenceException, which was logged and rethrown, and
                // Close is skipped.
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        public IList<DDGArkusz> PodajArkuszeDlaIdArkuszy(UserSession pUserSession, List<long> idArkuszy)
        {
            // The string is used only in the debug log line. The lambda captures the arguments and
            // forwards them unchanged, so the list reaches the client exactly as the caller passed
            // it.
            return Wywolaj("PodajArkuszeDlaIdArkuszy", client => client.PodajArkuszeDlaIdArkuszy(pUserSession, idArkuszy));
        }

        public IList<EKlasaObiektu> PodajKlasyObiektowPowiazanychDlaObiektu(UserSession pUserSession, long idObiektu)
        {
            return Wywolaj("PodajKlasyObiektowPowiazanychDlaObiektu", client => client.PodajKlasyObiektowPowiazanychDlaObiektu(pUserSession, idObiektu));
        }

        public IList<DDGObreb> PodajListObrebowDlaObrebow(UserSession pUserSession, List<long> idGmin)
        {
            return Wywolaj("PodajListObrebowDlaObrebow", client => client.PodajListObrebowDlaObrebow(pUserSession, idGmin));
        }

        public IList<S_ASORTROBGEOD> PodajListeAsortymentow(UserSession pUserSession, long pIdGrupyAsortymentow)
        {
            return Wywolaj("PodajListeAsortymentow", client => client.PodajListeAsortymentow(pUserSession, pIdGrupyAsortymentow));
        }

        public IList<DDGmina> PodajListeGmin(UserSession pUserSession, List<long> idGmin)
        {
            return Wywolaj("PodajListeGmin", client => client.PodajListeGmin(pUserSession, idGmin));
        }

        public IList<S_ASORTROBGEOD> PodajListeGrupAsortymentow(UserSession pUserSession)
        {
            return Wywolaj("PodajListeGrupAsortymentow", client => client.PodajListeGrupAsortymentow(pUserSession));
        }

        public IList<DDGObiekt> PodajListeObiektowPoIdentyfikatorzeEwidencyjnym(UserSession pUserSession, EKlasaObiektu pKlasaObiektowWyszukiwanych, string pIdentyfikatorEwidencyjny)
        {
            return Wywolaj("PodajListeObiektowPoIdentyfikatorzeEwidencyjnym", client => client.PodajListeObiektowPoIdentyfikatorzeEwidencyjnym(pUserSession, pKlasaObiektowWyszukiwanych, pIdentyfikatorEwidencyjny));
        }

        public IList<DDGPowiat> PodajListePowiatow(UserSession pUserSession, List<long> idGmin)
        {
            return Wywolaj("PodajListePowiatow", client => client.PodajListePowiatow(pUserSession, idGmin));
        }

        /// <summary>
        /// This is the one operation here that returns a single DDGObiekt rather than a list; both
        /// flags are forwarded as given.
        /// </summary>
        public DDGObiekt PodajObiektPoIdentyfikatorzeEwidencyjnym(UserSession pUserSession, string pIdentyfikatorEwidencyjny, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            return Wywolaj("PodajObiektPoIdentyfikatorzeEwidencyjnym", client => client.PodajObiektPoIdentyfikatorzeEwidencyjnym(pUserSession, pIdentyfikatorEwidencyjny, pOperujUdzialamiScalonymi, pLadujGeometrie));
        }

        public IList<DDGObiekt> PodajObiektyPoIdentyfikatorachEwidencyjnych(UserSession pUserSession, IList<string> pIdentyfikatoryEwidencyjne, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie)
        {
            return Wywolaj("PodajObiektyPoIdentyfikatorachEwidencyjnych", client => client.PodajObiektyPoIdentyfikatorachEwidencyjnych(pUserSession, pIdentyfikatoryEwidencyjne, pOperujUdzialamiScalonymi, pLadujGeometrie));
        }

        public IList<DDGObiekt> PodajObiektyWTrans(UserSession pUserSession, EKlasaObiektu[] klasyObiektow, EStatusObiektu[] statusyObiektow)
        {
            return Wywolaj("PodajObiektyWTrans", client => client.PodajObiektyWTrans(pUserSession, klasyObiektow, statusyObiektow));
        }

        public IList<DDGObiekt> PodajZakresZmianDziennika(UserSession pUserSession, long pIdObiektuDziennika)
        {
            return Wywolaj("PodajZakresZmianDziennika", client => client.PodajZakresZmianDziennika(pUserSession, pIdObiektuDziennika));
        }

        public IList<DDGZalacznik> PodajZalaczniki(UserSession pUserSession, long idObiektu)
        {
            return Wywolaj("PodajZalaczniki", client => client.PodajZalaczniki(pUserSession, idObiektu));
        }

        public IList<DDGDokument> WyszukajDokumenty(UserSession pUserSession, QueryParamsDokumenty query)
        {
            return Wywolaj("WyszukajDokumenty", client => client.WyszukajDokumenty(pUserSession, query));
        }

        public IList<DDGmina> WyszukajGminy(UserSession pUserSession, string kodTerytGminy, DateTime? dataTransGrOdDnia)
        {
            return Wywolaj("WyszukajGminy", client => client.WyszukajGminy(pUserSession, kodTerytGminy, dataTransGrOdDnia));
        }

        /// <summary>
        /// Nullable arguments are forwarded as they are, so a null idGminy or date reaches the
        /// client as null; nothing here substitutes a default.
        /// </summary>
        public IList<DDGObreb> WyszukajObreby(UserSession pUserSession, long? idGminy, string kodObrebu, string nazwaObrebu, DateTime? dataTransGrOdDnia)
        {
            return Wywolaj("WyszukajObreby", client => client.WyszukajObreby(pUserSession, idGminy, kodObrebu, nazwaObrebu, dataTransGrOdDnia));
        }

        public IList<DDGObrebZZakresuRobotyGeodezyjnej> WyszukajObrebyRoboty(UserSession pUserSession,long pIdRobotyGeod)
        {
            return Wywolaj("WyszukajObrebyRoboty", client => client.WyszukajObrebyRoboty(pUserSession, pIdRobotyGeod));
        }
    }
}
