using System.Collections.Generic;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    /// <summary>
    /// Węzeł drzewka weryfikacji, który ma węzły podrzędne (grupa, środowisko kontroli).
    /// </summary>
    public interface IWezelZDziecmi
    {
        List<WezelDrzewkaWeryfikacji> Dzieci { get; }
    }
}
