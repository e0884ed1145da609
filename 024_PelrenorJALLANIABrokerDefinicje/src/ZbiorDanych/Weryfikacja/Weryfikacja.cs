/*
 * Defines the data-set kind and job-state enums used by the verification contracts.
 */
#region
using System.Runtime.Serialization;
#endregion

#pragma warning disable 1591

namespace Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja {
  #region  typy
  /// <summary>
  /// Members here and in EStatusZlecenia start at 1, so a default value of 0 matches no EnumMember
  /// and cannot be serialized.
  /// </summary>
  [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacja")]
  public enum ETypZbioruDanych {
    [EnumMember] Inicjalny = 1,
    [EnumMember] Roznicowy = 2
  }

  [DataContract(Namespace = "pl.gov.talbedex.jallania.zbiordanych.weryfikacja")]
  public enum EStatusZlecenia {
    [EnumMember] WKolejceDoWeryfikacji = 1,
    [EnumMember] PodczasWeryfikacji = 2,
    [EnumMember] WeryfikacjaZakonczona = 3
  }

  #endregion
}
