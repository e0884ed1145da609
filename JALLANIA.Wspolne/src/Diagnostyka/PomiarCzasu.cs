using System;
using System.Diagnostics;

namespace JALLANIA.Wspolne.Diagnostyka
{
    /// <summary>
    /// Pomiar czasu wykonania; Wynik to czas między Start i Stop.
    /// </summary>
    public class PomiarCzasu
    {
        private readonly Stopwatch _stoper = new Stopwatch();

        /// <summary>
        /// Tworzy pomiar już uruchomiony.
        /// </summary>
        public static PomiarCzasu Utworz()
        {
            var pomiar = new PomiarCzasu();
            pomiar.Start();
            return pomiar;
        }

        public void Start()
        {
            _stoper.Restart();
        }

        public void Stop()
        {
            _stoper.Stop();
        }

        public TimeSpan Wynik
        {
            get { return _stoper.Elapsed; }
        }
    }
}
