namespace JALLANIA.Kontrole.Kontrole
{
    using GaltaLix.SKD.Common.BusinessLogic.Control;

    /// <summary>
    /// Zawiera pomocnicze metody związane z kontrolami semantycznymi.
    /// </summary>
    public static class NarzedziaKontroliSemantycznych
    {
    }
}
