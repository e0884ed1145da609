/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SDI
{
  /// <summary>
  /// rola
  /// </summary>
  public interface IRole
  {
    /// <summary>
    /// Typed as object, so callers must know the concrete id type before comparing or casting.
    /// </summary>
    object RoleId { get; }
  }
}
