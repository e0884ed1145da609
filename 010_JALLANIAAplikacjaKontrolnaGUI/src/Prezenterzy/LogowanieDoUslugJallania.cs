using System.Threading;
using System.Threading.Tasks;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;

namespace JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy
{
    public class LogowanieDoUslugJallania
    {
        public LogowanieDoUslugJallania()
        {
            AdapterWeryfikacjiIntegralnosci = FabrykaAdapteraWeryfikacjiIntegralnosci.UtworzAdapter();
        }

        public IAdapterWeryfikacjiIntegralnosci AdapterWeryfikacjiIntegralnosci { get; set; }

        public Task Zaloguj(string login, string haslo, CancellationToken ct)
        {
            // Passing ct means the body never runs if cancellation comes before the task starts.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    AdapterWeryfikacjiIntegralnosci.Zaloguj(login, haslo);

                    StatusUslugiWeryfikacjiIntegralnosci.Zalogowano(login, haslo);
                }
                finally
                {
                    // Runs even when login throws; on cancellation, OperationCanceledException
                    // replaces any login error.
                    ct.ThrowIfCancellationRequested();
                }
            }, ct);
        }
    }
}
