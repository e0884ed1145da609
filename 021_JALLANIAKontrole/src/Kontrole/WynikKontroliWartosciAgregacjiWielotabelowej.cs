using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Wynik kontroli wartości agregacji wielotabelowej.
  /// </summary>
  public class WynikKontroliWartosciAgregacjiWielotabelowej : ControlDataElement
  {
  }
}
