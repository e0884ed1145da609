// Stand-in for the land-register (BRABEDEX) services: one registered event as the monitor stores it.
using System;
using System.Collections.Generic;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.MonitorSystemu;

namespace UslugiEwidencji
{
    public class Zdarzenie
    {
        public long Id { get; set; }
        public string Uzytkownik { get; set; }
        /// <summary>
        /// The server session (SRV_SESSION) the event was registered in.
        /// </summary>
        public string Sesja { get; set; }
        public EMKodZdarzenia Kod { get; set; }
        public DateTime Rozpoczete { get; set; }
        /// <summary>
        /// Null while the event is open.
        /// </summary>
        public DateTime? Zakonczone { get; set; }
        /// <summary>
        /// The error text of an event ended with an error, else null.
        /// </summary>
        public string Blad { get; set; }
        public Dictionary<EMKodParametru, string> Parametry { get; set; }
        public Dictionary<EKlasaObiektu, List<long>> Obiekty { get; set; }
        public List<OperacjaNaDanychOsobowych> OperacjeNaDanychOsobowych { get; set; }
        public List<string> SesjeZasilenia { get; set; }

        public Zdarzenie()
        {
            Parametry = new Dictionary<EMKodParametru, string>();
            OperacjeNaDanychOsobowych = new List<OperacjaNaDanychOsobowych>();
            SesjeZasilenia = new List<string>();
        }

        /// <summary>
        /// Adds what a closing call brings; null lists and parameters add nothing.
        /// </summary>
        public void Uzupelnij(List<OperacjaNaDanychOsobowych> operacje, Dictionary<EMKodParametru, string> parametry)
        {
            if (operacje != null)
                OperacjeNaDanychOsobowych.AddRange(operacje);
            if (parametry != null)
                foreach (var parametr in parametry)
                    Parametry[parametr.Key] = parametr.Value;
        }
    }
}
