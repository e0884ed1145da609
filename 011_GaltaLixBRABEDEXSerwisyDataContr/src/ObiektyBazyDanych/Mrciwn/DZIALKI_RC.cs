/*
 * Defines a serializable record of 28 values moved through DataContractSerializer. It follows the
 * same pattern as the other contracts: each private field is exposed by a get/set [DataMember]
 * property with no checks. Many of its members share names and types with BUDYNKI_RC, so values
 * can move between the two by plain assignment.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  [DataContract]
  public class DZIALKI_RC
  {
    /// <summary>
    /// IDOBIEKTU_RC, IDOBIEKTU_EGBIL and IDINSTANCJI_EGBIL have the same names and long types in
    /// BUDYNKI_RC, so they copy between the two contracts field by field without conversion.
    /// </summary>
    private long _IDOBIEKTU_RC;
    private long _IDOBIEKTU_EGBIL;
    private long _IDINSTANCJI_EGBIL;
    private string _IDENTYFIKATOR;
    private long _IDFUNKCJADOMINUJACA;
    private long _POWEWID;
    private long _CZYREJESTRZABYTKOW;
    private long _IDRODZAJPRAWA;
    /// <summary>
    /// DATAWYGASNIECIA is a non-nullable DateTime, so "not set" can only appear as
    /// DateTime.MinValue; callers testing for absence must compare against that value.
    /// </summary>
    private DateTime _DATAWYGASNIECIA;
    private long _WARTOSC;
    private DateTime _DATAUTW;
    private DateTime _DATAWER;
    /// <summary>
    /// STATUS is int here, matching BUDYNKI_RC and DOKUMENTY_RC.
    /// </summary>
    private int _STATUS;
    private long _IDNIERUCHOMOSCI;
    private long _IDGMINY;
    private long _IDJEDNREJ;
    private long _IDOBREBU;
    private long _IDARKUSZA;
    private string _NRDZIALKI;
    private long _IDREJONUSTAT;
    private long _IDOBWODUSPIS;
    /// <summary>
    /// Apart from STATUS, DOKLADNOSCPOW is the only int field. Assigning a long to it needs an
    /// explicit cast, which in an unchecked context wraps any value above int.MaxValue
    /// (2147483647).
    /// </summary>
    private int _DOKLADNOSCPOW;
    /// <summary>
    /// Strings default to null and are neither trimmed nor length-limited. Null and an empty string
    /// serialize differently (i:nil versus an empty element), so consumers may see either one.
    /// </summary>
    private string _REJESTRZABYTKOW;
    private string _KW;
    private string _UWAGA;
    private long _IDPOWIATU;
    /// <summary>
    /// FUNWMIEJSCPLANZAGPRZEST and UDZIALWPRAWIE are free text. BUDYNKI_RC also carries
    /// UDZIALWPRAWIE as a string, so the value copies across unchanged.
    /// </summary>
    private string _FUNWMIEJSCPLANZAGPRZEST;
    private string _UDZIALWPRAWIE;

    /// <summary>
    /// Wire order is alphabetical, so reordering these properties leaves the serialized form
    /// unchanged, while renaming one changes it.
    /// </summary>
    [DataMember]
    public long IDOBIEKTU_RC { get { return _IDOBIEKTU_RC; } set { _IDOBIEKTU_RC = value; } }
    [DataMember]
    public long IDOBIEKTU_EGBIL { get { return _IDOBIEKTU_EGBIL; } set { _IDOBIEKTU_EGBIL = value; } }
    [DataMember]
    public long IDINSTANCJI_EGBIL { get { return _IDINSTANCJI_EGBIL; } set { _IDINSTANCJI_EGBIL = value; } }
    [DataMember]
    public string IDENTYFIKATOR { get { return _IDENTYFIKATOR; } set { _IDENTYFIKATOR = value; } }
    [DataMember]
    public long IDFUNKCJADOMINUJACA { get { return _IDFUNKCJADOMINUJACA; } set { _IDFUNKCJADOMINUJACA = value; } }
    [DataMember]
    public long POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }
    [DataMember]
    public long CZYREJESTRZABYTKOW { get { return _CZYREJESTRZABYTKOW; } set { _CZYREJESTRZABYTKOW = value; } }
    [DataMember]
    public long IDRODZAJPRAWA { get { return _IDRODZAJPRAWA; } set { _IDRODZAJPRAWA = value; } }
    [DataMember]
    public DateTime DATAWYGASNIECIA { get { return _DATAWYGASNIECIA; } set { _DATAWYGASNIECIA = value; } }
    [DataMember]
    public long WARTOSC { get { return _WARTOSC; } set { _WARTOSC = value; } }
    [DataMember]
    public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }
    [DataMember]
    public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }
    [DataMember]
    public int STATUS { get { return _STATUS; } set { _STATUS = value; } }
    [DataMember]
    public long IDNIERUCHOMOSCI { get { return _IDNIERUCHOMOSCI; } set { _IDNIERUCHOMOSCI = value; } }
    [DataMember]
    public long IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
    [DataMember]
    public long IDJEDNREJ { get { return _IDJEDNREJ; } set { _IDJEDNREJ = value; } }
    [DataMember]
    public long IDOBREBU { get { return _IDOBREBU; } set { _IDOBREBU = value; } }
    [DataMember]
    public long IDARKUSZA { get { return _IDARKUSZA; } set { _IDARKUSZA = value; } }
    [DataMember]
    public string NRDZIALKI { get { return _NRDZIALKI; } set { _NRDZIALKI = value; } }
    [DataMember]
    public long IDREJONUSTAT { get { return _IDREJONUSTAT; } set { _IDREJONUSTAT = value; } }
    [DataMember]
    public long IDOBWODUSPIS { get { return _IDOBWODUSPIS; } set { _IDOBWODUSPIS = value; } }
    [DataMember]
    public int DOKLADNOSCPOW { get { return _DOKLADNOSCPOW; } set { _DOKLADNOSCPOW = value; } }
    [DataMember]
    public string REJESTRZABYTKOW { get { return _REJESTRZABYTKOW; } set { _REJESTRZABYTKOW = value; } }
    [DataMember]
    public string KW { get { return _KW; } set { _KW = value; } }
    [DataMember]
    public string UWAGA { get { return _UWAGA; } set { _UWAGA = value; } }
    [DataMember]
    public long IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
    [DataMember]
    public string FUNWMIEJSCPLANZAGPRZEST { get { return _FUNWMIEJSCPLANZAGPRZEST; } set { _FUNWMIEJSCPLANZAGPRZEST = value; } }
    [DataMember]
    public string UDZIALWPRAWIE { get { return _UDZIALWPRAWIE; } set { _UDZIALWPRAWIE = value; } }
  }
}
