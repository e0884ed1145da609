/*
 * Two data contracts, QueryParamsWojewodztwa and QueryParamsPowiaty, hold query parameters sent
 * between service and client. Both carry the same eleven members, and QueryParamsPowiaty adds
 * IdWojewodztwa. They share no base type, so a member added to one must be added to the other by
 * hand. Every property reads or writes its private field with no checks, and nullable types let a
 * caller leave a number unset instead of sending zero.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil {
   using System.Collections.Generic;
   using System.Runtime.Serialization;

  /// <summary>
  /// No member sets an Order, so DataContractSerializer writes the members alphabetically.
  /// Reordering the declarations below does not change the wire format. Renaming a property, or
  /// moving the class to another namespace, does change the contract that clients see.
  /// </summary>
  [DataContract]
  public class QueryParamsWojewodztwa {
    #region Pola prywatne

    /// <summary>
    /// Each field backs exactly one [DataMember] property, and only those properties are
    /// serialized.
    /// </summary>
    private long? _IdObiektu;
    private string _KodTeryt;
    private decimal? _Bufor;
    private long? _NumerPodzapytaniaIn;
    private long? _NumerPodzapytaniaNotIn;
    private string _PoleSortowania;
    private string _KierunekSortowania;
    private int? _ElementyOd;
    private int? _LiczbaElementow;
    /// <summary>
    /// The setter stores the caller's list and the getter returns that same object, so changes made
    /// through either side show up in this instance.
    /// </summary>
    private IList<long> _IdDodatkowychWynikowWyszukiwania;
    private long? _NumerPodzapytaniaOstatecznyWynik;

    #endregion Pola prywatne

    #region Konstruktor

    /// <summary>
    /// Null is already the default for these fields, so every field starts null. Under
    /// DataContractSerializer the constructor does not run on deserialization, so a received
    /// instance gets its values only from the message.
    /// </summary>
    public QueryParamsWojewodztwa() {
      _IdObiektu = null;
      _KodTeryt = null;
      _Bufor = null;
      _NumerPodzapytaniaIn = null;
      _NumerPodzapytaniaNotIn = null;
      _PoleSortowania = null;
      _KierunekSortowania = null;
      _ElementyOd = null;
      _LiczbaElementow = null;
      _NumerPodzapytaniaOstatecznyWynik = null;
    }

    #endregion Konstruktor

    #region Pola chronione

    /// <summary>
    /// No range or format check is made here, so zero or negative values are stored as given.
    /// </summary>
    [DataMember]
    public long? IdObiektu {
      get { return _IdObiektu; }
      set { _IdObiektu = value; }
    }

    [DataMember]
    public string KodTeryt {
      get { return _KodTeryt; }
      set { _KodTeryt = value; }
    }

    [DataMember]
    public decimal? Bufor {
      get { return _Bufor; }
      set { _Bufor = value; }
    }

    [DataMember]
    public long? NumerPodzapytaniaIn {
      get { return _NumerPodzapytaniaIn; }
      set { _NumerPodzapytaniaIn = value; }
    }

    [DataMember]
    public long? NumerPodzapytaniaNotIn {
      get { return _NumerPodzapytaniaNotIn; }
      set { _NumerPodzapytaniaNotIn = value; }
    }

    [DataMember]
    public int? LiczbaElementow {
      get { return _LiczbaElementow; }
      set { _LiczbaElementow = value; }
    }

    [DataMember]
    public int? ElementyOd {
      get { return _ElementyOd; }
      set { _ElementyOd = value; }
    }

    [DataMember]
    public string KierunekSortowania {
      get { return _KierunekSortowania; }
      set { _KierunekSortowania = value; }
    }

    [DataMember]
    public IList<long> IdDodatkowychWynikowWyszukiwania {
      get { return _IdDodatkowychWynikowWyszukiwania; }
      set { _IdDodatkowychWynikowWyszukiwania = value; }
    }

    [DataMember]
    public string PoleSortowania {
      get { return _PoleSortowania; }
      set { _PoleSortowania = value; }
    }

    [DataMember]
    public long? NumerPodzapytaniaOstatecznyWynik {
      get { return _NumerPodzapytaniaOstatecznyWynik; }
      set { _NumerPodzapytaniaOstatecznyWynik = value; }
    }

    #endregion Pola chronione
  }

  /// <summary>
  /// Same members as QueryParamsWojewodztwa plus IdWojewodztwa. As a separate class, it can change
  /// without affecting that contract.
  /// </summary>
  [DataContract]
  public class QueryParamsPowiaty {
    #region Pola prywatne

    private long? _IdObiektu;
    private string _KodTeryt;
    private decimal? _Bufor;
    private long? _NumerPodzapytaniaIn;
    private long? _NumerPodzapytaniaNotIn;
    private string _PoleSortowania;
    private string _KierunekSortowania;
    private int? _ElementyOd;
    private int? _LiczbaElementow;
    private IList<long> _IdDodatkowychWynikowWyszukiwania;
    private long? _NumerPodzapytaniaOstatecznyWynik;
    /// <summary>
    /// The only field not present in QueryParamsWojewodztwa; like the others it is nullable and
    /// starts null.
    /// </summary>
    private long? _IdWojewodztwa;

    #endregion Pola prywatne

    #region Konstruktor

    public QueryParamsPowiaty() {
      _IdObiektu = null;
      _KodTeryt = null;
      _Bufor = null;
      _NumerPodzapytaniaIn = null;
      _NumerPodzapytaniaNotIn = null;
      _PoleSortowania = null;
      _KierunekSortowania = null;
      _ElementyOd = null;
      _LiczbaElementow = null;
      _NumerPodzapytaniaOstatecznyWynik = null;
      _IdWojewodztwa = null;
    }

    #endregion Konstruktor

    #region Pola chronione

    [DataMember]
    public long? IdObiektu {
      get { return _IdObiektu; }
      set { _IdObiektu = value; }
    }

    [DataMember]
    public string KodTeryt {
      get { return _KodTeryt; }
      set { _KodTeryt = value; }
    }

    [DataMember]
    public decimal? Bufor {
      get { return _Bufor; }
      set { _Bufor = value; }
    }

    [DataMember]
    public long? NumerPodzapytaniaIn {
      get { return _NumerPodzapytaniaIn; }
      set { _NumerPodzapytaniaIn = value; }
    }

    [DataMember]
    public long? NumerPodzapytaniaNotIn {
      get { return _NumerPodzapytaniaNotIn; }
      set { _NumerPodzapytaniaNotIn = value; }
    }

    [DataMember]
    public int? LiczbaElementow {
      get { return _LiczbaElementow; }
      set { _LiczbaElementow = value; }
    }

    [DataMember]
    public int? ElementyOd {
      get { return _ElementyOd; }
      set { _ElementyOd = value; }
    }

    [DataMember]
    public string KierunekSortowania {
      get { return _KierunekSortowania; }
      set { _KierunekSortowania = value; }
    }

    /// <summary>
    /// As in QueryParamsWojewodztwa, the list object is stored and returned as is.
    /// </summary>
    [DataMember]
    public IList<long> IdDodatkowychWynikowWyszukiwania {
      get { return _IdDodatkowychWynikowWyszukiwania; }
      set { _IdDodatkowychWynikowWyszukiwania = value; }
    }

    [DataMember]
    public string PoleSortowania {
      get { return _PoleSortowania; }
      set { _PoleSortowania = value; }
    }

    [DataMember]
    public long? NumerPodzapytaniaOstatecznyWynik {
      get { return _NumerPodzapytaniaOstatecznyWynik; }
      set { _NumerPodzapytaniaOstatecznyWynik = value; }
    }

    [DataMember]
    public long? IdWojewodztwa {
      get { return _IdWojewodztwa; }
      set { _IdWojewodztwa = value; }
    }

    #endregion Pola chronione
  }

}
