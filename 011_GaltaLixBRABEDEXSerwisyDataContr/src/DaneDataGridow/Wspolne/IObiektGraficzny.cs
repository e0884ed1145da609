using Pelrenor.Common.Spatial.Geometry;

/// --------------------------------------------------------
/// Rezerwowane na dodatkowe okreslenia obiektu TBazyDanych
/// --------------------------------------------------------

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne
{
  /// <summary>
  /// Marks database objects that have a geometry. The property can be both read and set, so
  /// implementers must allow replacing it.
  /// </summary>
  public interface IObiektGraficzny
  {
    // definiujemy dostępność obiektów klasy TBazyDanych których sądlasy są również podklasami obiektu graficznego
    Geometry Geometria
    {
      get;
      set;      
    }
  }
}
