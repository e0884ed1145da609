// Stand-in for the land-register (BRABEDEX) event monitor IMonitorSystemuService
// (MonitorSystemu/MonitorSystemuService.svc): events of open sessions stored with their user.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.MonitorSystemu;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;

namespace UslugiEwidencji
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MonitorSystemu : IMonitorSystemuService
    {
        private readonly Rejestr _rejestr;

        public MonitorSystemu(Rejestr rejestr)
        {
            _rejestr = rejestr;
        }

        public void RozpocznijRejestrowanieZdarzenia(UserSession pUserSession, EMKodZdarzenia kodZdarzenia, Dictionary<EMKodParametru, string> parametryZdarzenia,
            Dictionary<EKlasaObiektu, List<long>> listaObiektow, out long idZdarzenia)
        {
            idZdarzenia = _rejestr.Dodaj(NoweZdarzenie(pUserSession, kodZdarzenia, parametryZdarzenia, null, listaObiektow));
        }

        public void ZakonczRejestrowanieZdarzenia(UserSession pUserSession, long idZdarzenia, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null,
            Dictionary<EMKodParametru, string> dodatkoweParametry = null)
        {
            Zakoncz(pUserSession, idZdarzenia, null, operacjeNaDanychOsobowych, dodatkoweParametry);
        }

        public void ZakonczRejestrowanieZdarzeniaZBledem(UserSession pUserSession, long idZdarzenia, string errorText, List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych = null,
            Dictionary<EMKodParametru, string> dodatkoweParametry = null)
        {
            Zakoncz(pUserSession, idZdarzenia, errorText ?? string.Empty, operacjeNaDanychOsobowych, dodatkoweParametry);
        }

        public void ZarejestrujZdarzenie(UserSession pUserSession, EMKodZdarzenia kodZdarzenia, Dictionary<EMKodParametru, string> parametryZdarzenia,
            List<OperacjaNaDanychOsobowych> operacjeNaDanychOsobowych, Dictionary<EKlasaObiektu, List<long>> listaObiektow)
        {
            var zdarzenie = NoweZdarzenie(pUserSession, kodZdarzenia, parametryZdarzenia, operacjeNaDanychOsobowych, listaObiektow);
            zdarzenie.Zakonczone = zdarzenie.Rozpoczete;
            _rejestr.Dodaj(zdarzenie);
        }

        public void ZarejestrujOperacjeNaDanychOsobowych(UserSession pUserSession, string idSesjiZasilenia, long idZdarzenia)
        {
            var zdarzenie = _rejestr.Podaj(pUserSession, idZdarzenia);
            lock (zdarzenie)
                zdarzenie.SesjeZasilenia.Add(idSesjiZasilenia);
        }

        private Zdarzenie NoweZdarzenie(UserSession sesja, EMKodZdarzenia kod, Dictionary<EMKodParametru, string> parametry,
            List<OperacjaNaDanychOsobowych> operacje, Dictionary<EKlasaObiektu, List<long>> obiekty)
        {
            var zdarzenie = new Zdarzenie { Uzytkownik = _rejestr.Uzytkownik(sesja), Sesja = sesja.SRV_SESSION, Kod = kod, Rozpoczete = DateTime.Now, Obiekty = obiekty };
            zdarzenie.Uzupelnij(operacje, parametry);
            return zdarzenie;
        }

        /// <summary>
        /// An event is ended once; ending it again is refused.
        /// </summary>
        private void Zakoncz(UserSession sesja, long idZdarzenia, string blad, List<OperacjaNaDanychOsobowych> operacje, Dictionary<EMKodParametru, string> parametry)
        {
            var zdarzenie = _rejestr.Podaj(sesja, idZdarzenia);
            lock (zdarzenie)
            {
                if (zdarzenie.Zakonczone.HasValue)
                    throw new FaultException("Zdarzenie " + idZdarzenia + " jest już zakończone.");
                zdarzenie.Zakonczone = DateTime.Now;
                zdarzenie.Blad = blad;
                zdarzenie.Uzupelnij(operacje, parametry);
            }
        }
    }
}
