using System;
using System.Collections.Generic;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    /// <summary>
    /// Usługa weryfikacji integralności, jak ją widzą prezenterzy i generator raportu.
    /// </summary>
    public interface IAdapterWeryfikacjiIntegralnosci
    {
        void Zaloguj(string login, string haslo);

        List<ZlecenieWeryfikacjiIntegralnosci> WyszukajZlecenia(DateTime dataOd, DateTime dataDo);

        /// <summary>
        /// Takes the contents already compressed; the returned id is what DajZlecenie and DajRaport
        /// take.
        /// </summary>
        string ZlecWeryfikacje(Plik plik, byte[] skompresowanaTrescPliku);

        ZlecenieWeryfikacjiIntegralnosci DajZlecenie(string idZlecenia);

        RaportWeryfikacjiIntegralnosci DajRaport(string idZlecenia);
    }
}
