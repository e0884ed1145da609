using System.Collections.Generic;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Widok głównego okna, jak go widzi jego prezenter: lista plików.
    /// </summary>
    public interface IOknoGlowne
    {
        IList<Plik> Pliki { get; }
    }
}
