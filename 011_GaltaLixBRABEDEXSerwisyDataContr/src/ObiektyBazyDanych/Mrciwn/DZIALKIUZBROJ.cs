/*
 * Defines a nine-value serializable record holding its own ID, IDDZIALKI, IDUZBROJDZ, a flag, a
 * status, three timestamps and IDPOWIATU. It only stores what callers set and has no logic.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  [DataContract]
  public class DZIALKIUZBROJ
  {
    private long _IDDZIALKIUZBROJ;
    private long _IDDZIALKI;
    private long _IDUZBROJDZ;
    /// <summary>
    /// CZYISTNIEJE and STATUS are long here, whereas STATUS is int in every other contract except
    /// LOKALEUZBROJ. No range is enforced, so any long value passes.
    /// </summary>
    private long _CZYISTNIEJE;
    private long _STATUS;
    private DateTime _DATAUTW;
    private DateTime _DATAWER;
    /// <summary>
    /// DATAARCH, like DATAUTW and DATAWER, is a non-nullable DateTime, so an unset value is
    /// serialized as DateTime.MinValue rather than omitted.
    /// </summary>
    private DateTime _DATAARCH;
    private long _IDPOWIATU;

    [DataMember]
    public long IDDZIALKIUZBROJ { get { return _IDDZIALKIUZBROJ; } set { _IDDZIALKIUZBROJ = value; } }
    [DataMember]
    public long IDDZIALKI { get { return _IDDZIALKI; } set { _IDDZIALKI = value; } }
    [DataMember]
    public long IDUZBROJDZ { get { return _IDUZBROJDZ; } set { _IDUZBROJDZ = value; } }
    [DataMember]
    public long CZYISTNIEJE { get { return _CZYISTNIEJE; } set { _CZYISTNIEJE = value; } }
    [DataMember]
    public long STATUS { get { return _STATUS; } set { _STATUS = value; } }
    [DataMember]
    public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }
    [DataMember]
    public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }
    [DataMember]
    public DateTime DATAARCH { get { return _DATAARCH; } set { _DATAARCH = value; } }
    [DataMember]
    public long IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
  }
}
