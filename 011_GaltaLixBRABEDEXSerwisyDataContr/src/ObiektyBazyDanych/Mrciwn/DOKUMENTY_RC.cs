/*
 * Defines a serializable record of 15 values exchanged through DataContractSerializer. Each
 * private field is exposed by a get/set [DataMember] property, and the class has no validation or
 * behaviour of its own.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  [DataContract]
  public class DOKUMENTY_RC
  {
    /// <summary>
    /// The ID-prefixed fields are plain long, so an unset reference is 0. Nothing here checks that
    /// IDOBIEKTU_RC, IDOBIEKTU_EGBIL or IDINSTANCJI_EGBIL match any other record.
    /// </summary>
    private long _IDGMINY;
    private long _IDOBIEKTU_EGBIL;
    private long _IDOBIEKTU_RC;
    private long _IDRODZDOK;
    private string _NUMERKANCELARYJNY;
    /// <summary>
    /// All four DateTime fields default to DateTime.MinValue when never assigned or when missing
    /// from incoming data, since no DataMember here sets IsRequired.
    /// </summary>
    private DateTime _DATAWYSTAWIENIA;
    private DateTime _DATAWPLYWU;
    private string _SYGNATURADOK;
    private long _IDINSTYTUCJI;
    private string _OPISDOKUMENTU;
    private int _STATUS;
    private DateTime _DATAUTW;
    private DateTime _DATAWER;
    private long _IDINSTANCJI_EGBIL;
    private long _IDPOWIATU;

    /// <summary>
    /// Property names are the wire member names, so renaming one makes that value silently drop for
    /// peers that still use the old name.
    /// </summary>
    [DataMember]
    public long IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
    [DataMember]
    public long IDOBIEKTU_EGBIL { get { return _IDOBIEKTU_EGBIL; } set { _IDOBIEKTU_EGBIL = value; } }
    [DataMember]
    public long IDOBIEKTU_RC { get { return _IDOBIEKTU_RC; } set { _IDOBIEKTU_RC = value; } }
    [DataMember]
    public long IDRODZDOK { get { return _IDRODZDOK; } set { _IDRODZDOK = value; } }
    [DataMember]
    public string NUMERKANCELARYJNY { get { return _NUMERKANCELARYJNY; } set { _NUMERKANCELARYJNY = value; } }
    [DataMember]
    public DateTime DATAWYSTAWIENIA { get { return _DATAWYSTAWIENIA; } set { _DATAWYSTAWIENIA = value; } }
    [DataMember]
    public DateTime DATAWPLYWU { get { return _DATAWPLYWU; } set { _DATAWPLYWU = value; } }
    [DataMember]
    public string SYGNATURADOK { get { return _SYGNATURADOK; } set { _SYGNATURADOK = value; } }
    [DataMember]
    public long IDINSTYTUCJI { get { return _IDINSTYTUCJI; } set { _IDINSTYTUCJI = value; } }
    [DataMember]
    public string OPISDOKUMENTU { get { return _OPISDOKUMENTU; } set { _OPISDOKUMENTU = value; } }
    [DataMember]
    public int STATUS { get { return _STATUS; } set { _STATUS = value; } }
    [DataMember]
    public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }
    [DataMember]
    public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }
    [DataMember]
    public long IDINSTANCJI_EGBIL { get { return _IDINSTANCJI_EGBIL; } set { _IDINSTANCJI_EGBIL = value; } }
    [DataMember]
    public long IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
  }
}
