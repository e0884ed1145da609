/*
 * Declares a sink that writes one table row, given as a list of string values.
 */
using System.Collections.Generic;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{
    public interface IZapisywaczTabeli
    {
        void ZapiszWiersz(IList<string> wartosci);
    }
}
