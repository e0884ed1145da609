/*
 * Declares a source that loads a ControlTemplate from the path of a template file.
 */
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{
    public interface IDostawcaSzablonowKontroli
    {
        ControlTemplate DajSzablonKontroli(string sciezkaDoPlikuSzablonu);
    }
}
