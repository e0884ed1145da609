/*
 * Adds the search operations to the client, each a one-line call on base.Channel that passes its
 * arguments and returns the channel's result unchanged. No logging, error handling or closing
 * happens here, so an exception from the channel reaches the caller directly.
 * BrabedexAdminEgbilWyszukiwanie is what wraps these calls with debug logging, error logging and
 * Close. A search added here also needs a matching method there before callers of that wrapper can
 * reach it.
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
    /// The client's IWyszukiwanie operations for sheets, related classes, precincts, communes,
    /// counties, survey assortments, documents, attachments, the journal's change range and objects
    /// by register id or transaction, forwarded unchanged to the channel.
    /// </summary>
    public partial class BrabedexAdminEgbilWyszukiwanieClient
    {
        /// <summary>
        /// Lists and arrays go to the channel as the caller passed them; a null or empty list is
        /// not checked or replaced here.
        /// </summary>
        public IList<DDGArkusz> PodajArkuszeDlaIdArkuszy(UserSession pUserSession, List<long> idArkuszy) {
            return base.Channel.PodajArkuszeDlaIdArkuszy(pUserSession, idArkuszy);
        }

        public IList<EKlasaObiektu> PodajKlasyObiektowPowiazanychDlaObiektu(UserSession pUserSession, long idObiektu) {
            return base.Channel.PodajKlasyObiektowPowiazanychDlaObiektu(pUserSession, idObiektu);
        }

        public IList<DDGObreb> PodajListObrebowDlaObrebow(UserSession pUserSession, List<long> idGmin) {
            return base.Channel.PodajListObrebowDlaObrebow(pUserSession, idGmin);
        }

        public IList<S_ASORTROBGEOD> PodajListeAsortymentow(UserSession pUserSession, long pIdGrupyAsortymentow) {
            return base.Channel.PodajListeAsortymentow(pUserSession, pIdGrupyAsortymentow);
        }

        public IList<DDGmina> PodajListeGmin(UserSession pUserSession, List<long> idGmin) {
            return base.Channel.PodajListeGmin(pUserSession, idGmin);
        }

        public IList<S_ASORTROBGEOD> PodajListeGrupAsortymentow(UserSession pUserSession) {
            return base.Channel.PodajListeGrupAsortymentow(pUserSession);
        }

        public IList<DDGObiekt> PodajListeObiektowPoIdentyfikatorzeEwidencyjnym(UserSession pUserSession, EKlasaObiektu pKlasaObiektowWyszukiwanych, string pIdentyfikatorEwidencyjny) {
            return base.Channel.PodajListeObiektowPoIdentyfikatorzeEwidencyjnym(pUserSession, pKlasaObiektowWyszukiwanych, pIdentyfikatorEwidencyjny);
        }

        public IList<DDGPowiat> PodajListePowiatow(UserSession pUserSession, List<long> idGmin) {
            return base.Channel.PodajListePowiatow(pUserSession, idGmin);
        }

        /// <summary>
        /// This is the only single-object result in this part; the two bools are passed through
        /// unchanged.
        /// </summary>
        public DDGObiekt PodajObiektPoIdentyfikatorzeEwidencyjnym(UserSession pUserSession, string pIdentyfikatorEwidencyjny, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie) {
            return base.Channel.PodajObiektPoIdentyfikatorzeEwidencyjnym(pUserSession, pIdentyfikatorEwidencyjny, pOperujUdzialamiScalonymi, pLadujGeometrie);
        }

        public IList<DDGObiekt> PodajObiektyPoIdentyfikatorachEwidencyjnych(UserSession pUserSession, IList<string> pIdentyfikatoryEwidencyjne, bool pOperujUdzialamiScalonymi, bool pLadujGeometrie) {
            return base.Channel.PodajObiektyPoIdentyfikatorachEwidencyjnych(pUserSession, pIdentyfikatoryEwidencyjne, pOperujUdzialamiScalonymi, pLadujGeometrie);
        }

        public IList<DDGObiekt> PodajObiektyWTrans(UserSession pUserSession, EKlasaObiektu[] klasyObiektow, EStatusObiektu[] statusyObiektow) {
            return base.Channel.PodajObiektyWTrans(pUserSession, klasyObiektow, statusyObiektow);
        }

        public IList<DDGObiekt> PodajZakresZmianDziennika(UserSession pUserSession, long pIdObiektuDziennika) {
            return base.Channel.PodajZakresZmianDziennika(pUserSession, pIdObiektuDziennika);
        }

        public IList<DDGZalacznik> PodajZalaczniki(UserSession pUserSession, long idObiektu) {
            return base.Channel.PodajZalaczniki(pUserSession, idObiektu);
        }

        public IList<DDGDokument> WyszukajDokumenty(UserSession pUserSession, QueryParamsDokumenty query) {
            return base.Channel.WyszukajDokumenty(pUserSession, query);
        }

        /// <summary>
        /// A null DateTime? is sent as no value; nothing here fills in a date.
        /// </summary>
        public IList<DDGmina> WyszukajGminy(UserSession pUserSession, string kodTerytGminy, DateTime? dataTransGrOdDnia) {
            return base.Channel.WyszukajGminy(pUserSession, kodTerytGminy, dataTransGrOdDnia);
        }

        public IList<DDGObreb> WyszukajObreby(UserSession pUserSession, long? idGminy, string kodObrebu, string nazwaObrebu, DateTime? dataTransGrOdDnia) {
            return base.Channel.WyszukajObreby(pUserSession, idGminy, kodObrebu, nazwaObrebu, dataTransGrOdDnia);
        }

        public IList<DDGObrebZZakresuRobotyGeodezyjnej> WyszukajObrebyRoboty(UserSession pUserSession,long pIdRobotyGeod) {
            return base.Channel.WyszukajObrebyRoboty(pUserSession, pIdRobotyGeod);
        }
    }
}
