/*
 * Declares a factory that builds a ControlProcess for a file of a given type, optionally using a
 * named template.
 */
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{
    public interface IDostawcaProcesuKontroli
    {
        ControlProcess UtworzProcesKontroli(string sciezkaDoPliku, TypPliku typPliku, string nazwaSzablonuKontroli = null);
    }
}
