using System;

/// --------------------------------------------------------
/// Rezerwowane na dodatkowe okreslenia obiektu TBazyDanych
/// --------------------------------------------------------

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Wspolne
{
  /// <summary>
  /// Właściwości obiektu
  /// </summary>
  public interface IIdentyfikatorIIP
  {
    /// <summary>
    /// Owasność przestrzeni nazw
    /// </summary>
    string IIPPrzestrzenNazw
    {
        // Namespace part of the identifier, used together with IIPLokalnyId.
        get;set;
    }
    /// <summary>
    /// Lokalny id
    /// </summary>
    string IIPLokalnyId
    {
        // Local part of the identifier within IIPPrzestrzenNazw.
        get;set;
    }
    /// <summary>
    /// Owasność wersji id
    /// </summary>
    Nullable<DateTimeOffset> IIPWersjaId
    {
      // Nullable, so an object may have no version id. Callers must handle null.
      get;set;
    }
  }
}
