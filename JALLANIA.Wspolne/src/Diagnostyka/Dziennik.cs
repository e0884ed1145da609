/*
 * Wraps a log4net logger named after the calling class. DajInstancje configures log4net once,
 * under a lock, and then takes the caller's type from the stack frame above it. Debug text is
 * formatted only when debug logging is enabled. Formatuj is shared with the other diagnostics
 * helpers, so a call with no arguments keeps braces in the text as they are.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using log4net;

namespace JALLANIA.Wspolne.Diagnostyka
{
    /// <summary>
    /// Dziennik zdarzeń klasy wywołującej, zapisywany przez log4net. Konfiguracja (sekcja log4net
    /// pliku .config programu) jest wczytywana raz, przy pierwszym utworzonym dzienniku.
    /// </summary>
    public class Dziennik
    {
        private static readonly object Blokada = new object();
        private static bool _skonfigurowany;

        private readonly ILog _log;

        private Dziennik(Type typ)
        {
            _log = LogManager.GetLogger(typ);
        }

        /// <summary>
        /// Zwraca dziennik nazwany klasą, która go pobiera.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dziennik DajInstancje()
        {
            lock (Blokada)
            {
                // The flag is set only after Configure returns, so if configuration throws, the
                // next call tries again.
                if (!_skonfigurowany)
                {
                    log4net.Config.XmlConfigurator.Configure();
                    _skonfigurowany = true;
                }
            }
            // Frame 1 is the caller, kept in place because this method is not inlined. If no
            // method is found, the logger is named after Dziennik.
            var typ = new StackFrame(1, false).GetMethod()?.DeclaringType ?? typeof(Dziennik);
            return new Dziennik(typ);
        }

        public void SledzDebug(string format, params object[] argumenty)
        {
            if (_log.IsDebugEnabled)
                _log.Debug(Formatuj(format, argumenty));
        }

        public void SledzInfo(string tresc)
        {
            _log.Info(tresc);
        }

        public void SledzWyjatek(Exception wyjatek)
        {
            _log.Error(wyjatek.Message, wyjatek);
        }

        public void SledzWyjatek(Exception wyjatek, string tresc)
        {
            _log.Error(tresc, wyjatek);
        }

        internal static string Formatuj(string format, object[] argumenty)
        {
            return argumenty == null || argumenty.Length == 0 ? format : string.Format(format, argumenty);
        }
    }
}
