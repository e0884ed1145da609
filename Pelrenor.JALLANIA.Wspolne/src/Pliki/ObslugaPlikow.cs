using System;
using System.IO;

namespace Pelrenor.JALLANIA.Wspolne.Pliki
{
    public static class ObslugaPlikow
    {
        /// <summary>
        /// Usuwa plik, jeśli istnieje; błąd usuwania nie przerywa pracy wywołującego.
        /// </summary>
        public static void UsunBezpiecznie(string lokalizacjaPliku)
        {
            try
            {
                if (File.Exists(lokalizacjaPliku))
                    File.Delete(lokalizacjaPliku);
            }
            catch (Exception)
            {
            }
        }
    }
}
