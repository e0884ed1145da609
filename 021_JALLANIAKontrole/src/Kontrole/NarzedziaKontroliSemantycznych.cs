namespace JALLANIA.Kontrole.Kontrole
{
    using GaltaLix.SKD.Common.BusinessLogic.Control;

    /// <summary>
    /// Zawiera pomocnicze metody związane z kontrolami semantycznymi.
    /// </summary>
    public static class NarzedziaKontroliSemantycznych
    {
        /// <summary>
        /// Ustawia wynik kontroli, której tabeli nie ma w zbiorze danych: kontroli nie można było
        /// przeprowadzić (niekrytycznie), a jedynym elementem wyniku jest komunikat o braku tabeli.
        /// </summary>
        /// <param name="procesorKontroli">Procesor kontroli, do którego należy wynik.</param>
        /// <param name="nazwaTabeli">Nazwa brakującej tabeli.</param>
        /// <param name="wynikKontroli">Wynik kontroli.</param>
        public static void UstawWynikKontroliPrzyBrakuTabeli(ControlProcessorBase procesorKontroli, string nazwaTabeli,
            ControlResult wynikKontroli)
        {
            wynikKontroli.Result = EControlResult.UnableToPerform_NotCritical;
            wynikKontroli.ControlDataElements.Clear();
            wynikKontroli.ControlDataElements.Add(
                new TextControlDataElement(string.Format(Properties.Resources.BrakTabeli_Format, nazwaTabeli)));
        }
    }
}
