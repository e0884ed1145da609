using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Widok wyboru szablonu kontroli pliku, jak go widzi jego prezenter.
    /// </summary>
    public interface IUstawSzablon
    {
        Plik Plik { get; }

        ControlProcess ProcesKontroli { get; set; }

        string NazwaWybranegoSzablonu { get; set; }
    }
}
