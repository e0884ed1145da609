/*
 * Forwards three searches to the WCF channel unchanged, with no logging, error handling or closing
 * of its own, so whoever holds the client owns its lifetime.
 */
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    /// <summary>
    /// The client's IWyszukiwanieDzialek searches of plain criteria and of a survey job, forwarded
    /// unchanged to the channel.
    /// </summary>
    public partial class WyszukiwanieDzialekClient
    {
        public IList<DDGDzialka> WyszukajDzialkiProste(UserSession pUserSession, QueryParamsDzialki pKryteriaWyszukiwania)
        {
            return Channel.WyszukajDzialkiProste(pUserSession, pKryteriaWyszukiwania);
        }

        /// <summary>
        /// Takes the same survey job id as WyszukajDzialkiRobotyGeod below but returns a different
        /// element type, DDGDzialkaZZakresuRobotyGeodezyjnej instead of DDGDzialka.
        /// </summary>
        public IList<DDGDzialkaZZakresuRobotyGeodezyjnej> WyszukajDzialkiRoboty(UserSession pUserSession, long pIdRobotyGeod)
        {
            return Channel.WyszukajDzialkiRoboty(pUserSession, pIdRobotyGeod);
        }

        public IList<DDGDzialka> WyszukajDzialkiRobotyGeod(UserSession pUserSession, long pIdRobotyGeod)
        {
            return Channel.WyszukajDzialkiRobotyGeod(pUserSession, pIdRobotyGeod);
        }
    }
}
