using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Wynik kontroli liczby powiązań między obiektami.
  /// </summary>
  public class WynikKontroliLiczbyPowiazanMiedzyObiektami : ControlDataElement
  {
  }
}
