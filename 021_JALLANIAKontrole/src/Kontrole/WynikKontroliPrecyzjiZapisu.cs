using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Wynik kontroli precyzji zapisu.
  /// </summary>
  public class WynikKontroliPrecyzjiZapisu : ControlDataElement
  {
  }
}
