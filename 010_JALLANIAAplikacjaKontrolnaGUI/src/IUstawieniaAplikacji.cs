using System;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    /// <summary>
    /// Ustawienia aplikacji czytane przez harmonogram, prezenterów i okno główne.
    /// </summary>
    public interface IUstawieniaAplikacji
    {
        String KatalogRaportow { get; set; }
    }
}
