/*
 * Logs in to two services on a background task. The integrity-verification adapter and the
 * control-results adapter each receive the same login and password. Only after both calls return
 * are the two status holders told of the login. The constructor takes each adapter from its
 * factory, and either can be swapped through its setter.
 */
using System.Threading;
using System.Threading.Tasks;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;
using JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli;

namespace JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy
{
    public class LogowanieDoUslugJallania
    {
        public LogowanieDoUslugJallania()
        {
            AdapterWeryfikacjiIntegralnosci = FabrykaAdapteraWeryfikacjiIntegralnosci.UtworzAdapter();
            AdapterWynikowKontroli = FabrykaAdapteraWynikowKontroli.UtworzAdapter();
        }

        public IAdapterWeryfikacjiIntegralnosci AdapterWeryfikacjiIntegralnosci { get; set; }

        public IAdapterWynikowKontroli AdapterWynikowKontroli { get; set; }

        public Task Zaloguj(string login, string haslo, CancellationToken ct)
        {
            // Passing ct to StartNew means a token cancelled before the task starts stops the
            // delegate from running at all, and the task ends Cancelled.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    AdapterWeryfikacjiIntegralnosci.Zaloguj(login, haslo);
                    // The results service (results and failure reasons) checks the same name and password itself.
                    AdapterWynikowKontroli.Zaloguj(login, haslo);

                    // These come after both adapter calls, so if either adapter throws, neither
                    // status records the login.
                    StatusUslugiWeryfikacjiIntegralnosci.Zalogowano(login, haslo);
                    StatusUslugiWynikowKontroli.Zalogowano(login, haslo);
                }
                finally
                {
                    // This runs after success or an adapter exception. If cancellation was
                    // requested, the OperationCanceledException replaces any adapter exception,
                    // and because ct matches the StartNew token, the task ends Cancelled rather
                    // than Faulted.
                    ct.ThrowIfCancellationRequested();
                }
            }, ct);
        }
    }
}
