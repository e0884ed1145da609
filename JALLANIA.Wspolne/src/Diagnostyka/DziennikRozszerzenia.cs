using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace JALLANIA.Wspolne.Diagnostyka
{
    /// <summary>
    /// Zakres metody w dzienniku: wejście i wyjście z metody wywołującej, z czasem jej trwania
    /// (NoInlining: nazwę metody daje ramka stosu wywołującego).
    /// </summary>
    public static class DziennikRozszerzenia
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZakresMetody DziennikMetody(this Dziennik dziennik)
        {
            return new ZakresMetody(dziennik, new StackFrame(1, false).GetMethod()?.Name, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ZakresMetody DziennikMetody(this Dziennik dziennik, string format, params object[] argumenty)
        {
            return new ZakresMetody(dziennik, new StackFrame(1, false).GetMethod()?.Name, Dziennik.Formatuj(format, argumenty));
        }
    }

    /// <summary>
    /// Zwracany przez DziennikMetody; Dispose zapisuje wyjście z metody.
    /// </summary>
    public sealed class ZakresMetody : IDisposable
    {
        private readonly Dziennik _dziennik;
        private readonly string _metoda;
        private readonly PomiarCzasu _pomiar = PomiarCzasu.Utworz();

        internal ZakresMetody(Dziennik dziennik, string metoda, string parametry)
        {
            _dziennik = dziennik;
            _metoda = metoda;
            _dziennik.SledzDebug("Wejście: {0}({1})", _metoda, parametry);
        }

        /// <summary>
        /// Wykonuje funkcję w zakresie metody; wyjątek zapisuje w dzienniku i przekazuje dalej.
        /// </summary>
        public T WykonajZWynikiem<T>(Func<T> funkcja)
        {
            try
            {
                return funkcja();
            }
            catch (Exception wyjatek)
            {
                _dziennik.SledzWyjatek(wyjatek, _metoda);
                throw;
            }
        }

        public void Dispose()
        {
            _pomiar.Stop();
            _dziennik.SledzDebug("Wyjście: {0}, czas [{1}]", _metoda, _pomiar.Wynik);
        }
    }
}
