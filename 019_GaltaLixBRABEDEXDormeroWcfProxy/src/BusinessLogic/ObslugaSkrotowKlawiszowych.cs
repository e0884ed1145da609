/*
 * Implements IOperacjeBazodanowe for keyboard shortcuts by forwarding reads and updates of
 * SKROT_KLAWISZOWY lists to an OperacjeBazodanoweClient. Each call uses a new client, closes it in
 * a finally block, and logs and then rethrows failures. Only the two session-based methods reach
 * the service; the other two interface members throw NotSupportedException without contacting it.
 */
using System;
using System.Collections.Generic;
using log4net;
using GaltaLix.BRABEDEX.Dormero.WcfProxy.WcfClients;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.BazaDanych;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;

namespace GaltaLix.BRABEDEX.Dormero.WcfProxy.BusinessLogic
{
    public class ObslugaSkrotowKlawiszowych : IOperacjeBazodanowe
    {
        private readonly Logger Log;

        public ObslugaSkrotowKlawiszowych()
        {
            Log = new Logger(GetType());
        }

        public void LogError(Exception exception)
        {
            Log.Instance.Error("Exception when calling BRABEDEX service.", exception);
        }

        private static OperacjeBazodanoweClient CreateClient()
        {
            return new OperacjeBazodanoweClient();
        }

        public List<SKROT_KLAWISZOWY> PobierzSkrotyKlawiszowe(UserSession userSession)
        {
            // The empty list is replaced by the service's result on success and is never returned
            // on failure, because the catch rethrows; a null from the service is returned as null.
            List<SKROT_KLAWISZOWY> lista = new List<SKROT_KLAWISZOWY>();
            var client = CreateClient();
            try
            {
                lista = client.PobierzSkrotyKlawiszowe(userSession);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                    client.Close();
            }

            return lista;
        }


        /// <summary>
        /// The whole list goes to the service in one call, and an empty or null list is forwarded
        /// as is.
        /// </summary>
        public void AktualizujSkrotKlawiszowy(UserSession userSession, List<SKROT_KLAWISZOWY> listaSkrotow)
        {
            var client = CreateClient();
            try
            {
                client.AktualizujSkrotKlawiszowy(userSession, listaSkrotow);
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
            finally
            {
                if (client != null)
                    client.Close();
            }
        }

        /// <summary>
        /// Throws on every call, so a shortcut read through this class needs the session-based
        /// method.
        /// </summary>
        public List<SKROT_KLAWISZOWY> PobierzSkrotyKlawiszoweBezSesji()
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Throws NotSupportedException for any arguments, so bbox and skala are never read.
        /// </summary>
        public void GenerujKrzyze(UserSession userSession, string idObiektu, double[] bbox, int skala)
        {
            throw new NotSupportedException();
        }
    }
}
