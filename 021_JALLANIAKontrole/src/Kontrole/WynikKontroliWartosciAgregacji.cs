using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Wynik kontroli wartości agregacji.
  /// </summary>
  public class WynikKontroliWartosciAgregacji : ControlDataElement
  {
  }
}
