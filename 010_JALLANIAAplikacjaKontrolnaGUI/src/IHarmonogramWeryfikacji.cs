using System;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    /// <summary>
    /// Kolejka weryfikacji plików uruchamianych w tle.
    /// </summary>
    public interface IHarmonogramWeryfikacji
    {
        void UruchomWeryfikacje(Plik plik);

        void AnulujWeryfikacje(Plik plik);

        Boolean CzyZakonczonoWeryfikacje();
    }
}
