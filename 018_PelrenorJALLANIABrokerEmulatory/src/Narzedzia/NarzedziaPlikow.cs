using System.IO;
using System.Reflection;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia
{

    /// <summary>
    /// Static path helpers; the private constructor prevents instances.
    /// </summary>
    internal class NarzedziaPlikow
    {
        #region Konstruktory

        private NarzedziaPlikow()
        {
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// Pobiera lokalizację aplikacji.
        /// </summary>
        public static string AplikacjaLokacja
        {
            // The directory of the executing assembly, not the working directory, so relative
            // paths do not depend on how the process was started.
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        #endregion

        #region Metody publiczne

        /// <summary>
        /// Tworzy ścieżke do pliku.
        /// </summary>
        /// <param name="elementySciezki">Kolejne elementy ścieki do pliku.</param>
        /// <returns>Zwraca utworzoną ścieżkę do pliku.</returns>
        public static string UtworzSciezkeDoPliku(params string[] elementySciezki)
        {
            // Path.Combine drops everything before an element that is an absolute path, so an
            // absolute element replaces the application directory.
            string nowaSciezka = AplikacjaLokacja;

            // With no elements the application directory itself is returned.
            for (int i = 0; i < elementySciezki.Length; i++)
                nowaSciezka = Path.Combine(nowaSciezka, elementySciezki[i]);

            return nowaSciezka;
        }

        /// <summary>
        /// Sprawdza czy podany plik istneje. Metoda zwraca do przekaznej zmiennej lokalizację pliku domyślnego.
        /// </summary>
        /// <param name="lokalizacjaPliku">Lokalizacja do sprawdzenen pliku.</param>
        /// <param name="domyslnaLokalizacja">Lokalizacja do pliku domyślnego.</param>
        /// <returns>Zwraca lokalizację do wybranego pliku.</returns>
        public static string SprawdzLokalizacjePliku(string lokalizacjaPliku, string domyslnaLokalizacja)
        {
            // The configured path wins only when it is non-empty and the file exists; otherwise
            // the default is returned without checking that it exists.
            if (!string.IsNullOrEmpty(lokalizacjaPliku) && File.Exists(lokalizacjaPliku))
                domyslnaLokalizacja = lokalizacjaPliku;

            return domyslnaLokalizacja;
        }

        #endregion
    }
}
