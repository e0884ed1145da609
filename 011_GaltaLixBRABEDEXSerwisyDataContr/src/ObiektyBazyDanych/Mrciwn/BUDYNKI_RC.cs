/*
 * Defines a serializable record of 36 values that DataContractSerializer reads and writes by
 * property name. Each private field is exposed through a get/set property marked [DataMember]. The
 * class has no logic, no validation and no required order of calls, so any long, double, string or
 * DateTime a caller assigns is stored and sent as given.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
  /// <summary>
  /// [DataContract] sets no Name or Namespace, so the contract name is the class name and its XML
  /// namespace comes from the CLR namespace; renaming or moving the class changes what peers see on
  /// the wire.
  /// </summary>
  [DataContract]
  public class BUDYNKI_RC
  {
    /// <summary>
    /// Each field is touched only by its matching property. Until set, a field holds its type
    /// default: 0, null or DateTime.MinValue. None is nullable, so a value missing from incoming
    /// data arrives as 0 or MinValue rather than as absent.
    /// </summary>
    private long _IDOBIEKTU_RC;
    private long _IDOBIEKTU_EGBIL;
    private long _IDINSTANCJI_EGBIL;
    private string _IDENTYFIKATOR;
    private long _IDFUNKCJAPODSTAWOWA;
    private long _IDFUNKCJADRUGORZEDNA;
    private long _ILOSCLOKALI;
    private long _ILOSCKONDYGNACJIPOD;
    private long _IDMATERIALSCIAN;
    private long _POWUZYTKOWA;
    private long _CZYREJESTRZABYTKOW;
    private long _IDRODZAJPRAWA;
    private long _WARTOSC;
    /// <summary>
    /// An unassigned DateTime stays DateTime.MinValue (year 1). Because EmitDefaultValue is left at
    /// true, that value is still written out rather than omitted.
    /// </summary>
    private DateTime _DATAUTW;
    private DateTime _DATAWER;
    private int _STATUS;
    private long _IDNIERUCHOMOSCI;
    private long _IDGMINY;
    private long _IDJEDNREJ;
    private long _IDOBREBU;
    private long _IDARKUSZA;
    private long _NREWBUD;
    private long _ROKBUDOWY;
    private long _POWEWID;
    private long _POWGEOD;
    private string _REJESTRZABYTKOW;
    /// <summary>
    /// Unlike the long-typed POWUZYTKOWA, POWEWID and POWGEOD above, these three fields are double.
    /// A fraction such as 12.75 is kept here but becomes 12 if cast into one of those longs.
    /// </summary>
    private double _POWUZYTKLOKALI;
    private double _POWPOMPRZYNAL;
    private string _NRDZIALKI;
    private string _KW;
    private double _POWZABUDOWY;
    private string _UWAGA;
    private long _IDPOWIATU;
    /// <summary>
    /// ILOSCKONDYGNACJINAD is a double while ILOSCKONDYGNACJIPOD is a long, so code comparing or
    /// copying between them must convert explicitly; for example, 2.5 cast to long gives 2.
    /// </summary>
    private double _ILOSCKONDYGNACJINAD;
    private string _UDZIALWPRAWIE;
    private DateTime _DATAODDANIADOUZYTKU;

    /// <summary>
    /// No member sets Order, so DataContractSerializer writes members alphabetically
    /// (DATAODDANIADOUZYTKU before IDOBIEKTU_RC), not in declaration order. IsRequired is left
    /// false, so any member may be missing on input.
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
    public long IDFUNKCJAPODSTAWOWA { get { return _IDFUNKCJAPODSTAWOWA; } set { _IDFUNKCJAPODSTAWOWA = value; } }
    [DataMember]
    public long IDFUNKCJADRUGORZEDNA { get { return _IDFUNKCJADRUGORZEDNA; } set { _IDFUNKCJADRUGORZEDNA = value; } }
    [DataMember]
    public long ILOSCLOKALI { get { return _ILOSCLOKALI; } set { _ILOSCLOKALI = value; } }
    [DataMember]
    public long ILOSCKONDYGNACJIPOD { get { return _ILOSCKONDYGNACJIPOD; } set { _ILOSCKONDYGNACJIPOD = value; } }
    [DataMember]
    public long IDMATERIALSCIAN { get { return _IDMATERIALSCIAN; } set { _IDMATERIALSCIAN = value; } }
    [DataMember]
    public long POWUZYTKOWA { get { return _POWUZYTKOWA; } set { _POWUZYTKOWA = value; } }
    [DataMember]
    public long CZYREJESTRZABYTKOW { get { return _CZYREJESTRZABYTKOW; } set { _CZYREJESTRZABYTKOW = value; } }
    [DataMember]
    public long IDRODZAJPRAWA { get { return _IDRODZAJPRAWA; } set { _IDRODZAJPRAWA = value; } }
    [DataMember]
    public long WARTOSC { get { return _WARTOSC; } set { _WARTOSC = value; } }
    [DataMember]
    public DateTime DATAUTW { get { return _DATAUTW; } set { _DATAUTW = value; } }
    [DataMember]
    public DateTime DATAWER { get { return _DATAWER; } set { _DATAWER = value; } }
    /// <summary>
    /// STATUS is an int here, but DZIALKIUZBROJ and LOKALEUZBROJ declare STATUS as long, so sharing
    /// status values across these contracts needs a conversion.
    /// </summary>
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
    public long NREWBUD { get { return _NREWBUD; } set { _NREWBUD = value; } }
    [DataMember]
    public long ROKBUDOWY { get { return _ROKBUDOWY; } set { _ROKBUDOWY = value; } }
    [DataMember]
    public long POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }
    [DataMember]
    public long POWGEOD { get { return _POWGEOD; } set { _POWGEOD = value; } }
    [DataMember]
    public string REJESTRZABYTKOW { get { return _REJESTRZABYTKOW; } set { _REJESTRZABYTKOW = value; } }
    [DataMember]
    public double POWUZYTKLOKALI { get { return _POWUZYTKLOKALI; } set { _POWUZYTKLOKALI = value; } }
    [DataMember]
    public double POWPOMPRZYNAL { get { return _POWPOMPRZYNAL; } set { _POWPOMPRZYNAL = value; } }
    [DataMember]
    public string NRDZIALKI { get { return _NRDZIALKI; } set { _NRDZIALKI = value; } }
    [DataMember]
    public string KW { get { return _KW; } set { _KW = value; } }
    [DataMember]
    public double POWZABUDOWY { get { return _POWZABUDOWY; } set { _POWZABUDOWY = value; } }
    [DataMember]
    public string UWAGA { get { return _UWAGA; } set { _UWAGA = value; } }
    [DataMember]
    public long IDPOWIATU { get { return _IDPOWIATU; } set { _IDPOWIATU = value; } }
    [DataMember]
    public double ILOSCKONDYGNACJINAD { get { return _ILOSCKONDYGNACJINAD; } set { _ILOSCKONDYGNACJINAD = value; } }
    [DataMember]
    public string UDZIALWPRAWIE { get { return _UDZIALWPRAWIE; } set { _UDZIALWPRAWIE = value; } }
    [DataMember]
    public DateTime DATAODDANIADOUZYTKU { get { return _DATAODDANIADOUZYTKU; } set { _DATAODDANIADOUZYTKU = value; } }
  }
}
