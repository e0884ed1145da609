namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    /// <summary>
    /// Informacje o wykonywaniu programu weryfikującego: indeks i liczba programów wykonawcy
    /// oraz wynik sprawdzenia.
    /// </summary>
    public class ControlEventArgs : ProgressEventArgs
    {
        private readonly ControlResult controlResult;

        public ControlEventArgs(int index, int count, ControlResult controlResult)
            : base(index, count)
        {
            this.controlResult = controlResult;
        }

        public ControlResult ControlResult
        {
            get { return controlResult; }
        }
    }
}
