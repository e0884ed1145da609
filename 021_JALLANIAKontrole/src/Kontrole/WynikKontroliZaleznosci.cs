using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Wynik kontroli zależności.
  /// </summary>
  public class WynikKontroliZaleznosci : ControlDataElement
  {
  }
}
