namespace JALLANIA.Wspolne.Szablony.Ogolne
{
    /// <summary>
    /// Wartość atrybutu EGiB, która może być nieokreślona: zawiera wartość albo przyczynę jej braku
    /// (zapisywaną w kolumnie &lt;ATRYBUT&gt;_NO).
    /// </summary>
    public class Nieokreslony<T>
    {
        public Nieokreslony(T wartosc)
        {
            Wartosc = wartosc;
        }

        public Nieokreslony(PrzyczynaNieokreslonosci przyczyna)
        {
            Przyczyna = przyczyna;
        }

        /// <summary>Wartość; domyślna dla T, gdy wartość jest nieokreślona.</summary>
        public T Wartosc { get; private set; }

        /// <summary>Przyczyna nieokreśloności; null, gdy wartość jest określona.</summary>
        public PrzyczynaNieokreslonosci? Przyczyna { get; private set; }
    }
}
