/*
 * Defines a seven-value serializable record. It holds its own ID, IDLOKALU, IDRODZPOMPRZYN, a
 * status, two timestamps and IDPOWIATU, all exposed as get/set [DataMember] properties with no
 * logic or validation.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  [DataContract]
  public class LOKALERODZPOMPRZYN
  {
    private long _IDLOKALERODZPOMPRZYN;
    private long _IDLOKALU;
    private long _IDRODZPOMPRZYN;
    /// <summary>
    /// STATUS is int here but long in LOKALEUZBROJ, which has the same IDLOKALU field, so moving
    /// status values between the two contracts needs a conversion.
    /// </summary>
    private int _STATUS;
    private DateTime _DATAUTW;
    private DateTime _DATAWER;
    private long _IDPOWIATU;

    [DataMember]
    public long IDLOKALERODZPOMPRZYN { get { return _IDLOKALERODZPOMPRZYN; } set { _IDLOKALERODZPOMPRZYN = value; } }
    [DataMember]
    public long IDLOKALU { get { return _IDLOKALU; } set { _IDLOKALU = value; } }
    [DataMember]
    public long IDRODZPOMPRZYN { get { return _IDRODZPOMPRZYN; } set { _IDRODZPOMPRZYN = value; } }
    [DataMember]
    public int STATUS { get { return _STATUS; } set { _STATUS = value; } }
    [DataMember]
    public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }
    [DataMember]
    public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }
    [DataMember]
    public long IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
  }
}
