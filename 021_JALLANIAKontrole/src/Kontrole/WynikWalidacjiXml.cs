using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.Kontrole.Wspolne;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// <see cref="ControlDataElement" /> zawierający wynik walidacji.
  /// </summary>
  public class WynikWalidacjiXml : ControlDataElement
  {
    /// <summary>
    /// Błąd.
    /// </summary>
    public BladXml Blad { get; set; }
  }
}
