/*
 * Defines eight serializable data contracts. Each keeps private fields behind [DataMember]
 * properties, has a constructor that takes every field in declaration order, and has a Clone
 * method that passes its current fields back through that constructor. Values only go in and out
 * through the properties; no member validates or derives anything. Apart from UR_ROLE_MAPPING, no
 * class here has a parameterless constructor, so code must supply every value at once. Classes
 * built on nullable types can tell a missing value from zero, while SLOWNIKI_ADMINISTRACJA,
 * ZAS_COMBO and ZAS_GRID keep plain long, int or bool members that default to 0 or false.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// All twelve members are nullable value types or strings, so any of them may be null, and a
    /// missing LP or STATUS stays distinguishable from 0. The null initializers equal the CLR
    /// defaults, so an instance built by DataContractSerializer ends in the same state even though
    /// that serializer runs neither constructors nor field initializers.
    /// </summary>
    [DataContract]
    public class OPERACJE_BIZNESOWE : ICloneable
    {
        #region ATRYBUTY

        private long? _ID_OPERACJI = null;
        private long? _LP = null;
        private string _RODZAJ_OPERACJI = null;
        private string _USERNAME = null;
        private DateTime? _DATA_WYWOLANIA_OPERACJI = null;
        private DateTime? _DATA_ZAKONCZENIA_OPERACJI = null;
        private string _KOMUNIKAT_BLEDU = null;
        private string _PARAMETRY = null;
        private string _ODBIORCA = null;
        private string _ADRES_ODBIORCY = null;
        private string _SZCZEGOLY = null;
        private long? _STATUS = null;

        [DataMember]
        public long? ID_OPERACJI
        {
            get { return this._ID_OPERACJI; }
            set { this._ID_OPERACJI = value; }
        }

        [DataMember]
        public long? LP
        {
            get { return this._LP; }
            set { this._LP = value; }
        }

        [DataMember]
        public string RODZAJ_OPERACJI
        {
            get { return this._RODZAJ_OPERACJI; }
            set { this._RODZAJ_OPERACJI = value; }
        }
        [DataMember]
        public string USERNAME
        {
            get { return this._USERNAME; }
            set { this._USERNAME = value; }
        }
        [DataMember]
        public DateTime? DATA_WYWOLANIA_OPERACJI
        {
            get { return this._DATA_WYWOLANIA_OPERACJI; }
            set { this._DATA_WYWOLANIA_OPERACJI = value; }
        }
        [DataMember]
        public DateTime? DATA_ZAKONCZENIA_OPERACJI
        {
            get { return this._DATA_ZAKONCZENIA_OPERACJI; }
            set { this._DATA_ZAKONCZENIA_OPERACJI = value; }
        }
        [DataMember]
        public string KOMUNIKAT_BLEDU
        {
            get { return this._KOMUNIKAT_BLEDU; }
            set { this._KOMUNIKAT_BLEDU = value; }
        }
        [DataMember]
        public string PARAMETRY
        {
            get { return this._PARAMETRY; }
            set { this._PARAMETRY = value; }
        }

        [DataMember]
        public string ODBIORCA
        {
            get { return this._ODBIORCA; }
            set { this._ODBIORCA = value; }
        }

        [DataMember]
        public string ADRES_ODBIORCY
        {
            get { return this._ADRES_ODBIORCY; }
            set { this._ADRES_ODBIORCY = value; }
        }

        [DataMember]
        public string SZCZEGOLY
        {
            get { return this._SZCZEGOLY; }
            set { this._SZCZEGOLY = value; }
        }
        [DataMember]
        public long? STATUS
        {
            get { return this._STATUS; }
            set { this._STATUS = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// Assigns each argument to its field one for one. Every parameter sits next to another of
        /// the same type. For example, swapping DataWywolaniaOperacji and DataZakonczeniaOperacji
        /// compiles without error and silently stores the two dates in each other's members.
        /// </summary>
        public OPERACJE_BIZNESOWE(long? IdOperacji,
                                  long? Lp,
                                  string RodzajOperacji,
                                  string Username,
                                  DateTime? DataWywolaniaOperacji,
                                  DateTime? DataZakonczeniaOperacji,
                                  string KomunikatBledu,
                                  string Parametry,
                                  string Obdiorca,
                                  string AdresOdbiorcy,
                                  string Szczegoly,
                                  long? Status)
        {
            this._ID_OPERACJI = IdOperacji;
            this._LP = Lp;
            this._RODZAJ_OPERACJI = RodzajOperacji;
            this._USERNAME = Username;
            this._DATA_WYWOLANIA_OPERACJI = DataWywolaniaOperacji;
            this._DATA_ZAKONCZENIA_OPERACJI = DataZakonczeniaOperacji;
            this._KOMUNIKAT_BLEDU = KomunikatBledu;
            this._PARAMETRY = Parametry;
            this._ODBIORCA = Obdiorca;
            this._ADRES_ODBIORCY = AdresOdbiorcy;
            this._SZCZEGOLY = Szczegoly;
            this._STATUS = Status;

        }

        #endregion

        #region METODY

        /// <summary>
        /// Builds the copy by passing all twelve fields back through the constructor in its
        /// parameter order. A field added to the class must be added both to the constructor and to
        /// this call, or the copy will hold its default instead. Strings are immutable and nullable
        /// values copy by value, so a clone of an operation with LP 3 also has LP 3. Setting LP to
        /// 4 on the clone leaves the original at 3. The result is typed object, so callers cast it
        /// back.
        /// </summary>
        public object Clone()
        {
            return new OPERACJE_BIZNESOWE(this._ID_OPERACJI,
                                                          this._LP,
                                                          this._RODZAJ_OPERACJI,
                                                          this._USERNAME,
                                                          this._DATA_WYWOLANIA_OPERACJI,
                                                          this._DATA_ZAKONCZENIA_OPERACJI,
                                                          this._KOMUNIKAT_BLEDU,
                                                          this._PARAMETRY,
                                                          this._ODBIORCA,
                                                         this._ADRES_ODBIORCY,
                                                         this._SZCZEGOLY,
                                                         this._STATUS);
        }

        #endregion
    }

    /// <summary>
    /// Carries one parameter entry: two long? identifiers, a code and a name, and PARAM_VALUE.
    /// PARAM_VALUE is always held as a string, and nothing here converts it to another type. Every
    /// member may be null.
    /// </summary>
    [DataContract]
    public class PAR_OP_BIZ : ICloneable
    {
        #region ATRYBUTY

        private long? _EVENT_ID = null;
        private long? _PARAM_DEF_ID = null;
        private string _PARAM_VALUE = null;
        private long? _PARAM_CODE = null;
        private string _PARAM_NAME = null;

        [DataMember]
        public long? EVENT_ID
        {
            get { return this._EVENT_ID; }
            set { this._EVENT_ID = value; }
        }

        [DataMember]
        public long? PARAM_DEF_ID
        {
            get { return this._PARAM_DEF_ID; }
            set { this._PARAM_DEF_ID = value; }
        }

        [DataMember]
        public string PARAM_VALUE
        {
            get { return this._PARAM_VALUE; }
            set { this._PARAM_VALUE = value; }
        }

        [DataMember]
        public long? PARAM_CODE
        {
            get { return this._PARAM_CODE; }
            set { this._PARAM_CODE = value; }
        }

        [DataMember]
        public string PARAM_NAME
        {
            get { return this._PARAM_NAME; }
            set { this._PARAM_NAME = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// The parameters share the property names, so inside the body the bare names resolve to
        /// the parameters. Each line therefore copies an argument straight into its field without
        /// going through a setter.
        /// </summary>
        public PAR_OP_BIZ(long? EVENT_ID,
                          long? PARAM_DEF_ID,
                          string PARAM_VALUE,
                          long? PARAM_CODE,
                          string PARAM_NAME)
        {
            this._EVENT_ID = EVENT_ID;
            this._PARAM_DEF_ID = PARAM_DEF_ID;
            this._PARAM_VALUE = PARAM_VALUE;
            this._PARAM_CODE = PARAM_CODE;
            this._PARAM_NAME = PARAM_NAME;

        }

        #endregion

        #region METODY

        /// <summary>
        /// Rebuilds the object from its five fields in constructor order. EVENT_ID and PARAM_DEF_ID
        /// are adjacent long? values, so their order here must match the constructor exactly or the
        /// copy exchanges them.
        /// </summary>
        public object Clone()
        {
            return new PAR_OP_BIZ(this._EVENT_ID,
                                          this._PARAM_DEF_ID,
                                          this._PARAM_VALUE,
                                          this._PARAM_CODE,
                                          this._PARAM_NAME);
        }

        #endregion
    }

    /// <summary>
    /// Shares its first four members with OPERACJE_BIZNESOWE, then adds a recipient name and
    /// address and a single DATA_OPERACJI, with no status or error message. The two classes have no
    /// common base beyond ICloneable, so values move between them only member by member.
    /// </summary>
    [DataContract]
    public class REJ_DANYCH_OSOB : ICloneable
    {
        #region ATRYBUTY

        private long? _ID_OPERACJI = null;
        private long? _LP = null;
        private string _RODZAJ_OPERACJI = null;
        private string _USERNAME = null;
        private string _NAZWA_ODBIORCY = null;
        private string _ADRES_ODBIORCY = null;
        private DateTime? _DATA_OPERACJI = null;
        private string _PARAMETRY = null;
        private string _SZCZEGOLY = null;

        [DataMember]
        public long? ID_OPERACJI
        {
            get { return this._ID_OPERACJI; }
            set { this._ID_OPERACJI = value; }
        }
        [DataMember]
        public long? LP
        {
            get { return this._LP; }
            set { this._LP = value; }
        }

        [DataMember]
        public string RODZAJ_OPERACJI
        {
            get { return this._RODZAJ_OPERACJI; }
            set { this._RODZAJ_OPERACJI = value; }
        }
        [DataMember]
        public string USERNAME
        {
            get { return this._USERNAME; }
            set { this._USERNAME = value; }
        }
        [DataMember]
        public string NAZWA_ODBIORCY
        {
            get { return this._NAZWA_ODBIORCY; }
            set { this._NAZWA_ODBIORCY = value; }
        }
        [DataMember]
        public string ADRES_ODBIORCY
        {
            get { return this._ADRES_ODBIORCY; }
            set { this._ADRES_ODBIORCY = value; }
        }
        [DataMember]
        public DateTime? DATA_OPERACJI
        {
            get { return this._DATA_OPERACJI; }
            set { this._DATA_OPERACJI = value; }
        }
        [DataMember]
        public string PARAMETRY
        {
            get { return this._PARAMETRY; }
            set { this._PARAMETRY = value; }
        }
        [DataMember]
        public string SZCZEGOLY
        {
            get { return this._SZCZEGOLY; }
            set { this._SZCZEGOLY = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// Maps the nine arguments one for one to the fields in declaration order. NazwaOdbiorcy
        /// and AdresOdbiorcy are adjacent strings, so passing them swapped goes unnoticed by the
        /// compiler.
        /// </summary>
        public REJ_DANYCH_OSOB(long? IdOperacji,
                               long? Lp,
                               string RodzajOperacji,
                               string Username,
                               string NazwaOdbiorcy,
                               string AdresOdbiorcy,
                               DateTime? DataOperacji,
                               string Parametry,
                               string Szczegoly)
        {
            this._ID_OPERACJI = IdOperacji;
            this._LP = Lp;
            this._RODZAJ_OPERACJI = RodzajOperacji;
            this._USERNAME = Username;
            this._NAZWA_ODBIORCY = NazwaOdbiorcy;
            this._ADRES_ODBIORCY = AdresOdbiorcy;
            this._DATA_OPERACJI = DataOperacji;
            this._PARAMETRY = Parametry;
            this._SZCZEGOLY = Szczegoly;
        }

        #endregion

        #region METODY

        /// <summary>
        /// Copies through the constructor, so the clone holds the same nine values. With only
        /// immutable strings and nullable values inside, later changes to either object do not
        /// affect the other.
        /// </summary>
        public object Clone()
        {
            return new REJ_DANYCH_OSOB(this._ID_OPERACJI,
                                                    this._LP,
                                                    this._RODZAJ_OPERACJI,
                                                    this._USERNAME,
                                                    this._NAZWA_ODBIORCY,
                                                    this._ADRES_ODBIORCY,
                                                    this._DATA_OPERACJI,
                                                    this._PARAMETRY,
                                                    this._SZCZEGOLY);
        }

        #endregion
    }

    /// <summary>
    /// ID, AKTYWNY and HIST are non-nullable, unlike the members of the classes above. A record
    /// that arrives without them holds ID 0, AKTYWNY false and HIST 0, and cannot be told apart
    /// from one that really has ID 0 or is inactive. Only OBOWIAZUJE_OD and the strings can be
    /// null.
    /// </summary>
    [DataContract] 
    public class SLOWNIKI_ADMINISTRACJA : ICloneable
    {
        #region ATRYBUTY

        private long _ID = 0;
        private string _KOD = null;
        private string _NAZWA = null;
        private bool _AKTYWNY = false;
        private DateTime? _OBOWIAZUJE_OD = null;
        private string _OPIS = null;
        /// <summary>
        /// HIST is an int while ID is a long, so HIST cannot hold values above 2,147,483,647.
        /// </summary>
        private int _HIST = 0;
        [DataMember]
        public long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        [DataMember]
        public string KOD
        {
            get { return this._KOD; }
            set { this._KOD = value; }
        }
        [DataMember]
        public string NAZWA
        {
            get { return this._NAZWA; }
            set { this._NAZWA = value; }
        }
        [DataMember]
        public bool AKTYWNY
        {
            get { return this._AKTYWNY; }
            set { this._AKTYWNY = value; }
        }
        [DataMember]
        public DateTime? OBOWIAZUJE_OD
        {
            get { return this._OBOWIAZUJE_OD; }
            set { this._OBOWIAZUJE_OD = value; }
        }
        [DataMember]
        public string OPIS
        {
            get { return this._OPIS; }
            set { this._OPIS = value; }
        }
        [DataMember]
        public int HIST
        {
            get { return this._HIST; }
            set { this._HIST = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// Takes all seven values without checks, so an ID of 0 or a null KOD is stored as given.
        /// </summary>
        public SLOWNIKI_ADMINISTRACJA(long ID,
                                      string KOD,
                                      string NAZWA,
                                      bool AKTYWNY,
                                      DateTime? OBOWIAZUJE_OD,
                                      string OPIS,
                                      int HIST)
        {
            this._ID = ID;
            this._KOD = KOD;
            this._NAZWA = NAZWA;
            this._AKTYWNY = AKTYWNY;
            this._OBOWIAZUJE_OD = OBOWIAZUJE_OD;
            this._OPIS = OPIS;
            this._HIST = HIST;
        }

        #endregion

        #region METODY

        /// <summary>
        /// Returns a new instance with the same seven values. ID, AKTYWNY and HIST are value types
        /// and the strings are immutable, so the copy is independent of the original.
        /// </summary>
        public object Clone()
        {
            return new SLOWNIKI_ADMINISTRACJA(this._ID,
                                                                  this._KOD,
                                                                  this._NAZWA,
                                                                  this._AKTYWNY,
                                                                  this._OBOWIAZUJE_OD,
                                                                  this._OPIS,
                                                                  this._HIST);
        }

        #endregion
    }

    /// <summary>
    /// The wire names ROLEMAPPINGID, ROLEID and TOKENVALUE come from the properties, not from the
    /// camel-case fields. Renaming a field leaves the contract unchanged, but renaming a property
    /// changes it.
    /// </summary>
    [DataContract]
    public class UR_ROLE_MAPPING : ICloneable
    {
        #region ATRYBUTY

        private long? _roleMappingId = null;
        private long? _roleId = null;
        private string _tokenValue = null;

        [DataMember]
        public long? ROLEMAPPINGID
        {
            get { return this._roleMappingId; }
            set { this._roleMappingId = value; }
        }

        [DataMember]
        public long? ROLEID
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }

        [DataMember]
        public string TOKENVALUE
        {
            get { return this._tokenValue; }
            set { this._tokenValue = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// Starts with both ids without a value and the token as string.Empty.
        /// DataContractSerializer does not run this constructor, so an instance it reads from a
        /// message lacking TOKENVALUE has a null token instead. Code that checks the token must
        /// handle both cases.
        /// </summary>
        public UR_ROLE_MAPPING()
        {
            // new long?() is the same as null: HasValue is false.
            this._roleMappingId = new long?();
            this._roleId = new long?();
            this._tokenValue = string.Empty;
        }

        /// <summary>
        /// Stores the three arguments as given, including a null token.
        /// </summary>
        public UR_ROLE_MAPPING(long? roleMappingId,
                               long? roleId,
                               string tokenValue)
        {
            this._roleMappingId = roleMappingId;
            this._roleId = roleId;
            this._tokenValue = tokenValue;
        }

        #endregion

        #region METODY

        /// <summary>
        /// Passes the three fields back through the three-argument constructor. A clone of an
        /// instance made by the parameterless constructor therefore keeps the empty token; nothing
        /// is reset.
        /// </summary>
        public object Clone()
        {
            return new UR_ROLE_MAPPING(this._roleMappingId,
                                                    this._roleId,
                                                    this._tokenValue);
        }

        #endregion
    }

    /// <summary>
    /// Holds a non-nullable long ID, which defaults to 0, and two strings, TEXT and KOD, that may
    /// be null. With no parameterless constructor, code must pass all three values at creation.
    /// </summary>
    [DataContract]
    public class ZAS_COMBO : ICloneable
    {
        #region ATRYBUTY

        private long _ID;
        private string _TEXT;
        private string _KOD;

        [DataMember]
        public long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }
        [DataMember]
        public string TEXT
        {
            get { return this._TEXT; }
            set { this._TEXT = value; }
        }
        [DataMember]
        public string KOD
        {
            get { return this._KOD; }
            set { this._KOD = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// TEXT and KOD are adjacent strings, so a call that swaps them compiles and stores each
        /// value in the other's member.
        /// </summary>
        public ZAS_COMBO(long ID,
                         string TEXT,
                         string KOD)
        {
            this._ID = ID;
            this._TEXT = TEXT;
            this._KOD = KOD;
        }

        #endregion

        #region METODY

        /// <summary>
        /// Copies ID, TEXT and KOD in constructor order into a new object. Nothing it shares with
        /// the original can change later.
        /// </summary>
        public object Clone()
        {
           return new ZAS_COMBO(this._ID,
                                       this._TEXT,
                                       this._KOD);
        }

        #endregion
    }

    /// <summary>
    /// ID_OPERACJI, LP and RODZAJ are non-nullable, so unlike OPERACJE_BIZNESOWE a row here always
    /// has numbers, which are 0 when unset. DATA stays nullable. STATUS_OPERACJI is a string here,
    /// whereas OPERACJE_BIZNESOWE keeps its status as a long?.
    /// </summary>
    [DataContract]
    public class ZAS_GRID : ICloneable
    {
        #region ATRYBUTY

        private long _ID_OPERACJI;
        private long _LP;
        private string _STATUS_OPERACJI;
        private string _USERNAME;
        private string _OBSZAR_DANYCH;
        private DateTime? _DATA;
        private string _SZCZEGOLY;
        private int _RODZAJ;

        [DataMember]
        public long ID_OPERACJI
        {
            get { return this._ID_OPERACJI; }
            set { this._ID_OPERACJI = value; }
        }
        [DataMember]
        public long LP
        {
            get { return this._LP; }
            set { this._LP = value; }
        }
        [DataMember]
        public string STATUS_OPERACJI
        {
            get { return this._STATUS_OPERACJI; }
            set { this._STATUS_OPERACJI = value; }
        }
        [DataMember]
        public string USERNAME
        {
            get { return this._USERNAME; }
            set { this._USERNAME = value; }
        }
        [DataMember]
        public string OBSZAR_DANYCH
        {
            get { return this._OBSZAR_DANYCH; }
            set { this._OBSZAR_DANYCH = value; }
        }
        [DataMember]
        public DateTime? DATA
        {
            get { return this._DATA; }
            set { this._DATA = value; }
        }
        [DataMember]
        public string SZCZEGOLY
        {
            get { return this._SZCZEGOLY; }
            set { this._SZCZEGOLY = value; }
        }
        [DataMember]
        public int RODZAJ
        {
            get { return this._RODZAJ; }
            set { this._RODZAJ = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// Stores all eight values as given. ID_OPERACJI and LP are adjacent longs, and
        /// STATUS_OPERACJI, USERNAME and OBSZAR_DANYCH are adjacent strings. For those members,
        /// argument order is the only thing that puts each value in the right place.
        /// </summary>
        public ZAS_GRID(long ID_OPERACJI,
                        long LP,
                        string STATUS_OPERACJI,
                        string USERNAME,
                        string OBSZAR_DANYCH,
                        DateTime? DATA,
                        string SZCZEGOLY,
                        int RODZAJ)
        {
            this._ID_OPERACJI = ID_OPERACJI;
            this._LP = LP;
            this._STATUS_OPERACJI = STATUS_OPERACJI;
            this._USERNAME = USERNAME;
            this._OBSZAR_DANYCH = OBSZAR_DANYCH;
            this._DATA = DATA;
            this._SZCZEGOLY = SZCZEGOLY;
            this._RODZAJ = RODZAJ;
        }

        #endregion

        #region METODY

        /// <summary>
        /// Rebuilds the row from its eight fields in the constructor's order, giving a copy that
        /// shares nothing mutable with the original.
        /// </summary>
        public object Clone()
        {
            return new ZAS_GRID(this._ID_OPERACJI,
                                      this._LP,
                                      this._STATUS_OPERACJI,
                                      this._USERNAME,
                                      this._OBSZAR_DANYCH,
                                      this._DATA,
                                      this._SZCZEGOLY,
                                      this._RODZAJ);
        }

        #endregion
    }

    /// <summary>
    /// All seven members are nullable or strings, so each may be absent. LP comes first here,
    /// before the order identifier, whereas in OPERACJE_BIZNESOWE ID_OPERACJI comes before LP.
    /// Callers moving values between the two must mind that order.
    /// </summary>
    [DataContract]
    public class ZlecSprawWew : ICloneable
    {
        #region ATRYBUTY

        private long? _LP = null;
        private long? _IDENTYFIKATOR_ZLECENIA = null;
        private string _NAZWA_SPRAWOZDANIA = null;
        private string _NAZWA_UZYTKOWNIKA = null;
        private DateTime? _DATA_ZLECENIA = null;
        private string _STATUS_ZLECENIA = null;
        private string _OPCJE = null;

        #endregion

        #region PROPERTIES

        [DataMember]
        public long? LP
        {
            get { return this._LP; }
            set { this._LP = value; }
        }

        [DataMember]
        public long? IDENTYFIKATOR_ZLECENIA
        {
            get { return this._IDENTYFIKATOR_ZLECENIA; }
            set { this._IDENTYFIKATOR_ZLECENIA = value; }
        }

        [DataMember]
        public string NAZWA_SPRAWOZDANIA
        {
            get { return this._NAZWA_SPRAWOZDANIA; }
            set { this._NAZWA_SPRAWOZDANIA = value; }
        }

        [DataMember]
        public string NAZWA_UZYTKOWNIKA
        {
            get { return this._NAZWA_UZYTKOWNIKA; }
            set { this._NAZWA_UZYTKOWNIKA = value; }
        }

        [DataMember]
        public DateTime? DATA_ZLECENIA
        {
            get { return this._DATA_ZLECENIA; }
            set { this._DATA_ZLECENIA = value; }
        }
        [DataMember]
        public string STATUS_ZLECENIA
        {
            get { return this._STATUS_ZLECENIA; }
            set { this._STATUS_ZLECENIA = value; }
        }

        [DataMember]
        public string OPCJE
        {
            get { return this._OPCJE; }
            set { this._OPCJE = value; }
        }

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// The parameter identyfilatorZlecenia fills IDENTYFIKATOR_ZLECENIA. It and lp are both
        /// long?, so swapping the first two arguments compiles and exchanges the two numbers.
        /// </summary>
        public ZlecSprawWew(
                           long? lp,
                           long? identyfilatorZlecenia, 
                           string nazwaSprawozdania, 
                           string nazwaUzytkownika, 
                           DateTime? dataZlecenia, 
                           string statusZlecenia, 
                           string opcje)
        {
            this._LP                       = lp;
            this._IDENTYFIKATOR_ZLECENIA   = identyfilatorZlecenia;
            this._NAZWA_SPRAWOZDANIA       = nazwaSprawozdania;
            this._NAZWA_UZYTKOWNIKA        = nazwaUzytkownika;
            this._DATA_ZLECENIA            = dataZlecenia;
            this._STATUS_ZLECENIA          = statusZlecenia;
            this._OPCJE                    = opcje;
        }

        #endregion

        #region METODY

        /// <summary>
        /// Clones with LP first and the identifier second, matching the constructor's parameter
        /// order. Changing that order in one place but not the other would exchange the two values
        /// in the copy.
        /// </summary>
        public object Clone()
        {
            return new ZlecSprawWew(this._LP,
                                                this._IDENTYFIKATOR_ZLECENIA,
                                                this._NAZWA_SPRAWOZDANIA,
                                                this._NAZWA_UZYTKOWNIKA,
                                                this._DATA_ZLECENIA,
                                                this._STATUS_ZLECENIA,
                                                this._OPCJE);
        }

        #endregion
    }
}
