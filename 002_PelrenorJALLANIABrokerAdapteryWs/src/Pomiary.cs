using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Records named steps with the seconds elapsed since the previous step. There is no locking,
    /// so an instance should be used from one thread at a time.
    /// </summary>
    public class Pomiary
    {
        /// <summary>
        /// Stays default(DateTime) until RozpocznijPomiar, so a step registered before any start is
        /// measured from DateTime.MinValue.
        /// </summary>
        private DateTime _dataOstatniegoKroku;

        private readonly List<Tuple<int, string, double>> _zarejestrowaneKroki;

        public Pomiary()
        {
            _zarejestrowaneKroki = new List<Tuple<int, string, double>>();
        }

        /// <summary>
        /// Przekazuje wynik pomiaru.
        /// </summary>
        public Tuple<int, string, double>[] WynikPomiaru
        {
            get
            {
                // The list is never null after construction. Each read returns a new array copy.
                if (_zarejestrowaneKroki != null)
                    return _zarejestrowaneKroki.ToArray();
                return null;
            }
        }

        /// <summary>
        /// Rozpoczyna pomiar.
        /// </summary>
        public void RozpocznijPomiar()
        {
            // Clearing restarts the step numbering at 1.
            _zarejestrowaneKroki.Clear();
            _dataOstatniegoKroku = DateTime.Now;
            RejestrujKrok("Początek pomiaru");
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku.</param>
        public void RejestrujKrok(string nazwaKroku)
        {
            DateTime data = DateTime.Now;
            // Item1 is the 1-based step order and Item3 the seconds since the previous step. For
            // example, a step 1.5 s after the start gives (2, name, 1.5).
            _zarejestrowaneKroki.Add(Tuple.Create(_zarejestrowaneKroki.Count + 1, nazwaKroku, (data - _dataOstatniegoKroku).TotalSeconds));
            _dataOstatniegoKroku = data;
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie z parametrem.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku. Nazwa z {0} do zastąpienia przez parametr.</param>
        /// <param name="parametr">Parametr.</param>
        public void RejestrujKrok(string nazwaKroku, object parametr)
        {
            // The name is a format string, so any literal braces in it must be doubled or
            // string.Format throws.
            RejestrujKrok(string.Format(nazwaKroku, parametr));
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie z parametrami.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku. Nazwa z {0},{1}, ... do zastąpienia przez parametry.</param>
        /// <param name="parametr1">Parametr.</param>
        /// <param name="parametr2">Parametr.</param>
        public void RejestrujKrok(string nazwaKroku, object parametr1, object parametr2)
        {
            RejestrujKrok(string.Format(nazwaKroku, parametr1, parametr2));
        }

        /// <summary>
        /// Rejestruje krok o zadanej nazwie z parametrami.
        /// </summary>
        /// <param name="nazwaKroku">Nazwa kroku. Nazwa z {0},{1}, ... do zastąpienia przez parametry.</param>
        /// <param name="parametr1">Parametr.</param>
        /// <param name="parametr2">Parametr.</param>
        /// <param name="parametr3">Parametr.</param>
        public void RejestrujKrok(string nazwaKroku, object parametr1, object parametr2, object parametr3)
        {
            RejestrujKrok(string.Format(nazwaKroku, parametr1, parametr2, parametr3));
        }

        /// <summary>
        /// Kończy pomiar.
        /// </summary>
        public void ZakonczPomiar()
        {
            RejestrujKrok("Koniec pomiaru");
        }

        /// <summary>
        /// Renderuje wynik pomiaru do postaci tekstowej.
        /// </summary>
        public static string RenderujWynikPomiaru(Tuple<int, string, double>[] pomiary)
        {
            // Null input gives null and an empty array gives "", so "no measurement" stays
            // distinguishable from "no steps".
            if (pomiary == null)
                return null;
            if (pomiary.Length == 0)
                return "";
            // Gives lines such as "1. Początek pomiaru [0s]" joined with CRLF. The seconds are
            // formatted with the current culture.
            return
                string.Join("\r\n",
                            pomiary.Select(
                                p => string.Format("{0}. {1} [{2}s]", p.Item1, p.Item2, p.Item3)));
        }
    }
}
