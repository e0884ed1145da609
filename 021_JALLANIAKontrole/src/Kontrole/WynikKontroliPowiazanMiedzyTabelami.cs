using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Wynik kontroli powiązań między tabelami.
  /// </summary>
  public class WynikKontroliPowiazanMiedzyTabelami : ControlDataElement
  {
  }
}
