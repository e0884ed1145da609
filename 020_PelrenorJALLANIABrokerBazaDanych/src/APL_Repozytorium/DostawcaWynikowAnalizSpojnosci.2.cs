namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
  public class ElementWynikuAnalizySpojnosci
  {
    public IdentyfikatorObiektu IdentyfikatorObiektu;
    public string IdentyfikatorEwidObiektu;
  }

  /// <summary>
  /// IdObiektu and Identyfikator are not filled by the readers in this file.
  /// </summary>
  public class IdentyfikatorObiektu
  {
    public string PrzestrzenNazw;
    public string LokalnyId;
    public System.DateTime WersjaId;
    public string IdObiektu;
    public string Identyfikator;
  }

  /// <summary>
  /// PunktyGr is created with the object and never replaced, so points are added straight to it.
  /// </summary>
  public class InformacjeOBrakuSpojnosciPktGr
  {
    public long NumerBledu;
    public readonly System.Collections.Generic.List<ElementWynikuAnalizySpojnosci> PunktyGr =
      new System.Collections.Generic.List<ElementWynikuAnalizySpojnosci>();
  }

  public class InformacjeONachodzeniu
  {
    public ElementWynikuAnalizySpojnosci Obiekt1;
    public ElementWynikuAnalizySpojnosci Obiekt2;
  }

  public class OpcjeKontroliPolozeniaWGranicachKraju
  {
    public string IdSesji;
    public string Schemat;
    public string Tabela;
    public System.Collections.Generic.IList<string> Kolumny;
  }
}
