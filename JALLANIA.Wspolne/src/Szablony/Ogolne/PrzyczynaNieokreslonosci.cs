namespace JALLANIA.Wspolne.Szablony.Ogolne
{
    /// <summary>
    /// Przyczyna, dla której wartość atrybutu jest nieokreślona (kolumny &lt;ATRYBUT&gt;_NO zapisują ją jako liczbę).
    /// </summary>
    public enum PrzyczynaNieokreslonosci
    {
        /// <summary>Wartość nie zachowała się w wersji obiektu odczytanej z bazy.</summary>
        UtraconaWersja
    }
}
