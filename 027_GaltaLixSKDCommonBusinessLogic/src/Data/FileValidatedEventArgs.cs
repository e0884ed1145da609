using System;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    /// <summary>
    /// Zawiera argumenty dla zdarzenia <see cref="DataLot.FileValidated"/>.
    /// </summary>
    public class FileValidatedEventArgs : ProgressEventArgs
    {
        /// <summary>
        /// Never null; the constructor checks it.
        /// </summary>
        private readonly MultifileValidationResult result;


        /// <summary>
        /// Inicjuje nowe wystąpienie klasy <see cref="FileValidatedEventArgs"/>.
        /// </summary>
        /// <param name="index">Indeks elementu aktualnie przetwarzanych danych, ze zbioru wszystkich elementów w tej samej operacji od 0.</param>
        /// <param name="count">Liczba wszystkich elementów.</param>
        /// <param name="result">Wynik sprawdzenia zgodności dwóch grup plików.</param>
        public FileValidatedEventArgs(int index, int count, MultifileValidationResult result)
            : base(index, count)
        {
            // The throw expression in ?? needs C# 7 or later to compile.
            this.result = result ?? throw new ArgumentNullException("result");
        }


        /// <summary>
        /// Wynik sprawdzenia zgodności dwóch grup plików.
        /// </summary>
        public MultifileValidationResult Result
        {
            get { return this.result; }
        }
    }
}
