namespace JALLANIA.Wspolne.Diagnostyka
{
    public static class Rozszerzenia
    {
        /// <summary>
        /// Opis obiektu dla diagnostyki: nazwa typu i sformatowane pola, np. "DaneWykonania{TypZapytania=...}".
        /// </summary>
        public static string DajTekstDlaDebuggera(object obiekt, string format, params object[] argumenty)
        {
            return string.Format("{0}{{{1}}}", obiekt.GetType().Name, Dziennik.Formatuj(format, argumenty));
        }
    }
}
