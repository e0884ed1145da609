using System.Collections.Generic;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin
{
  /// <summary>
  /// Administrator użytkowników
  /// </summary>
  [ServiceContract(Name = "IAdmin")]
  public interface IAdmin
  {
    /// <summary>
    /// Podaj id użytkownika po nazwie logowania
    /// </summary>
    /// <param name="pUserSession">obiekt nośnika sesji usera</param>
    /// <param name="pNazwaUzytkownika">nazwa logowania</param>
    /// <returns>id na sys_ur_user</returns>
    [OperationContract]
    long? PodajIdUzytkownika
    (
      UserSession pUserSession,
      string pNazwaUzytkownika
    );

    /// <summary>
    /// Pobierz listę użytkownikpw dla powiatu - zakres idPowiatu - od 1 do 9 - oznacza to wszystkie jezeli jest wartosc 0
    /// </summary>
    /// <param name="pUserSession">obiekt nośnika sesji usera</param>
    /// <param name="idPowiatu"></param>
    /// <returns>lista użytkowników</returns>
    [OperationContract]
    List<UR_USER> PodajUzytkownikow
    (
      UserSession pUserSession,
      long idPowiatu
    );
    
    /// <summary>
    /// Swaps database mappings for the given Oracle service name. The bool reports the outcome.
    /// </summary>
    [OperationContract]
    bool ZamienMapowaniaBaz
    (
    UserSession pUserSession,
    string pOraServiceName
    );

    /// <summary>
    /// Returns an instance name for the given alias, read from a tns file.
    /// </summary>
    [OperationContract]
    string PodajNazweInstancjiZPlikuTns
    (
      UserSession pUserSession,
      string pAlias
    );
  }
}
