/*
 * Defines a five-value serializable record: a long ID, a DateTime and three strings, exposed
 * through get/set [DataMember] properties with no logic.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  [DataContract]
  public class HISTORIA_BAZY
  {
    private long _IDHISTORIIBAZY;
    /// <summary>
    /// DATA is non-nullable, so an entry built without setting it carries DateTime.MinValue.
    /// </summary>
    private DateTime _DATA;
    private string _AKCJA;
    private string _OPIS;
    private string _NAZWAZESTAWU;

    [DataMember]
    public long IDHISTORIIBAZY { get { return _IDHISTORIIBAZY; } set { _IDHISTORIIBAZY = value; } }
    [DataMember]
    public DateTime DATA { get { return _DATA; } set { _DATA = value; } }
    [DataMember]
    public string AKCJA { get { return _AKCJA; } set { _AKCJA = value; } }
    [DataMember]
    public string OPIS { get { return _OPIS; } set { _OPIS = value; } }
    [DataMember]
    public string NAZWAZESTAWU { get { return _NAZWAZESTAWU; } set { _NAZWAZESTAWU = value; } }
  }
}
