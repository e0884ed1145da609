namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Znacznik kontroli składniowej: jej wynik inny niż pozytywny oznacza błędną składnię pliku.
    /// </summary>
    public interface IKontrolaSkladni
    {
    }
}
