/*
 * Defines an eight-value serializable record. It holds its own ID, IDLOKALU, IDUZBROJBUD, a flag,
 * a status, two timestamps and IDPOWIATU, exposed through get/set [DataMember] properties that
 * store values without checks.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  [DataContract]
  public class LOKALEUZBROJ
  {
    private long _IDLOKALUUZBROJ;
    private long _IDLOKALU;
    private long _IDUZBROJBUD;
    /// <summary>
    /// CZYISTNIEJE and STATUS are long, and nothing limits them to a set of codes, so any long,
    /// including a negative one, is stored and serialized as given.
    /// </summary>
    private long _CZYISTNIEJE;
    private long _STATUS;
    private DateTime _DATAUTW;
    private DateTime _DATAWER;
    private long _IDPOWIATU;

    [DataMember]
    public long IDLOKALUUZBROJ { get { return _IDLOKALUUZBROJ; } set { _IDLOKALUUZBROJ = value; } }
    [DataMember]
    public long IDLOKALU { get { return _IDLOKALU; } set { _IDLOKALU = value; } }
    [DataMember]
    public long IDUZBROJBUD { get { return _IDUZBROJBUD; } set { _IDUZBROJBUD = value; } }
    [DataMember]
    public long CZYISTNIEJE { get { return _CZYISTNIEJE; } set { _CZYISTNIEJE = value; } }
    [DataMember]
    public long STATUS { get { return _STATUS; } set { _STATUS = value; } }
    [DataMember]
    public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }
    [DataMember]
    public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }
    [DataMember]
    public long IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
  }
}
