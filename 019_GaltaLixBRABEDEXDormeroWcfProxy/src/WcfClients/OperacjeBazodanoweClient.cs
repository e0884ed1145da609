/*
 * A client-side proxy for IOperacjeBazodanowe: each interface method hands its arguments unchanged
 * to the Channel inherited from WcfClientBase and returns whatever the channel returns. No logic
 * of its own sits between the caller and the service. The three constructors differ only in which
 * relative address, and optionally which base URL, they pass to the base class.
 */
using System.Collections.Generic;
using System.ServiceModel;

using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.BazaDanych;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients
{
    public class OperacjeBazodanoweClient : WcfClientBase<IOperacjeBazodanowe>, IOperacjeBazodanowe
    {
        private const string ServiceRelativeAddress = "BazaDanych/OperacjeBazodanowe.svc";

        public OperacjeBazodanoweClient() : base(ServiceRelativeAddress)
        {
        }

        public OperacjeBazodanoweClient(string serviceRelativeAddress) : base(serviceRelativeAddress)
        {
        }

        public OperacjeBazodanoweClient(string serviceBaseUrl, string serviceRelativeAddress) : base(serviceBaseUrl, serviceRelativeAddress)
        {
           
        }


        #region IOperacjeBazodanowe Members

        /// <summary>
        /// No argument is checked here, so bbox and skala reach the channel exactly as given,
        /// including a null array.
        /// </summary>
        public void GenerujKrzyze(UserSession userSession, string idObiektu, double[] bbox, int skala)
        {
            Channel.GenerujKrzyze(userSession, idObiektu, bbox, skala);
        }

        public List<SKROT_KLAWISZOWY> PobierzSkrotyKlawiszowe(UserSession userSession)
        {
            return Channel.PobierzSkrotyKlawiszowe(userSession);
        }

        /// <summary>
        /// Unlike the other calls, this passes no UserSession to the service.
        /// </summary>
        public List<SKROT_KLAWISZOWY> PobierzSkrotyKlawiszoweBezSesji()
        {
            return Channel.PobierzSkrotyKlawiszoweBezSesji();
        }

        public void AktualizujSkrotKlawiszowy(UserSession userSession, List<SKROT_KLAWISZOWY> listaSkrotow)
        {
            Channel.AktualizujSkrotKlawiszowy(userSession, listaSkrotow);
        }

        #endregion

    }
}
