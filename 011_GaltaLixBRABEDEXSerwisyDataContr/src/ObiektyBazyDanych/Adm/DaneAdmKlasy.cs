/*
 * Declares data-contract classes that DataContractSerializer writes and reads: flat records, tree
 * nodes, certificate details, and wrappers that pair a list with a count. Each property is a plain
 * get/set over a private field, and only members marked DataMember are serialized, under their
 * property names. The record and tree classes can only be built in code through a constructor that
 * takes every field, and their Clone rebuilds the object through that same constructor. Tree roots
 * hold their child nodes in a List field, so a node and its clone share that list. No class here
 * keeps shared state, and none needs its calls in a set order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// Four-value record. Its serialized member names are exactly LP, OSOBA, ADRES and STATUS, so
    /// renaming a property changes the contract that both sides of the serialization must agree on.
    /// DataContractSerializer builds instances without running any constructor and fills them
    /// through the setters, so the lack of a parameterless constructor only affects code that
    /// creates the object directly.
    /// </summary>
    [DataContract]
    public class BIZ_SZCZEGOLY : ICloneable
    {

        #region Deklaracje prywatne
        /// <summary>
        /// These backing fields are never serialized directly. The serializer reaches them through
        /// the DataMember properties, and Clone reads them without going through the getters.
        /// </summary>
        private long _LP;
        private string _OSOBA;
        private string _ADRES;
        private int _STATUS;
        #endregion

        [DataMember]
        public long LP
        {
            get { return _LP; }
            set { _LP = value; }
        }

        [DataMember]
        public string OSOBA
        {
            get { return _OSOBA; }
            set { _OSOBA = value; }
        }

        [DataMember]
        public string ADRES
        {
            get { return _ADRES; }
            set { _ADRES = value; }
        }

        [DataMember]
        public int STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }


        /// <summary>
        /// Stores each argument unchanged with no checks, so null strings and any STATUS value,
        /// negative or zero included, are kept as given.
        /// </summary>
        public BIZ_SZCZEGOLY(long LP, string OSOBA, string ADRES, int STATUS)
        {
            _LP = LP;
            _OSOBA = OSOBA;
            _ADRES = ADRES;
            _STATUS = STATUS;
        }

        
        /// <summary>
        /// Builds a new instance from the current field values. The fields are value types or
        /// immutable strings, so the copy is fully independent: setting STATUS to 3 on the clone
        /// leaves the original at its old value. Callers get an object back and must cast it to
        /// BIZ_SZCZEGOLY.
        /// </summary>
        public object Clone()
        {
            return new BIZ_SZCZEGOLY(_LP, _OSOBA, _ADRES, _STATUS);
        }

    }


    /// <summary>
    /// Three-value record. Its mixed-case property Klasa is the serialized name, while the field
    /// behind it is _KLASA, so the wire spelling follows the property and not the field.
    /// </summary>
    [DataContract]
    public class BIZ_SZCZEGOLY_IIP : ICloneable
    {

        #region Deklaracje prywatne
        private long _LP;
        private string _KLASA;
        private string _IIP;
        #endregion

        [DataMember]
        public long LP
        {
            get { return _LP; }
            set { _LP = value; }
        }

        [DataMember]
        public string Klasa
        {
            get { return _KLASA; }
            set { _KLASA = value; }
        }

        [DataMember]
        public string IIP
        {
            get { return _IIP; }
            set { _IIP = value; }
        }
        

        /// <summary>
        /// Klasa and Iip are both strings, so passing them in the wrong order still compiles and
        /// silently swaps the two values. Clone below relies on this exact order.
        /// </summary>
        public BIZ_SZCZEGOLY_IIP(long LP, string Klasa, string Iip)
        {
            _LP = LP;
            _KLASA = Klasa;
            _IIP = Iip;
        }

        
        /// <summary>
        /// Every field is a value type or a string, so the clone shares nothing mutable with the
        /// original.
        /// </summary>
        public object Clone()
        {
            return new BIZ_SZCZEGOLY_IIP(_LP, _KLASA, _IIP);
        }


    }

    /// <summary>
    /// Top-level tree node whose children are BIZ_TREE_SUB nodes. Those children have no children
    /// list of their own, so this pair of types only describes two levels. The lowercase property
    /// names id, text, leaf, cls, check and children become the serialized keys, so anything
    /// reading these keys depends on their exact spelling.
    /// </summary>
    [DataContract]
    public class BIZ_TREE_ROOT : ICloneable
    {

        #region Deklaracje prywatne
        private string _TEXT;
        private string _ID;
        private bool _LEAF;
        private string _CLS;
        /// <summary>
        /// Serialized as "check", after the property name, not as "checked" or "_CHECKED".
        /// </summary>
        private bool _CHECKED;
        /// <summary>
        /// Nothing in this class creates a list. A node built with null children keeps children
        /// null until a caller assigns a list.
        /// </summary>
        private List<BIZ_TREE_SUB> _CHILDREN;
        #endregion
        
        [DataMember]
        public string id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string text
        {
            get { return _TEXT; }
            set { _TEXT = value; }
        }

        [DataMember]
        public bool leaf
        {
            get { return _LEAF; }
            set { _LEAF = value; }
        }

        [DataMember]
        public string cls
        {
            get { return _CLS; }
            set { _CLS = value; }
        }

        [DataMember]
        public bool check
        {
            get { return _CHECKED; }
            set { _CHECKED = value; }
        }
        
        [DataMember]
        public List<BIZ_TREE_SUB> children
        {
            get { return _CHILDREN; }
            set { _CHILDREN = value; }
        }


        /// <summary>
        /// The parameters start with text and then id, the reverse of the property order. Both are
        /// strings, so new BIZ_TREE_ROOT("A", "7", ...) gives text "A" and id "7", and swapping the
        /// two arguments compiles without warning.
        /// </summary>
        public BIZ_TREE_ROOT(string text, string id, bool leaf, string cls, bool check, List<BIZ_TREE_SUB> children)
        {
            _TEXT = text;
            _ID = id;
            _LEAF = leaf;
            _CLS = cls;
            _CHECKED = check;
            _CHILDREN = children;
        }
        
        /// <summary>
        /// Copies the scalar fields but passes the same _CHILDREN reference. The clone and the
        /// original therefore share one list: adding a BIZ_TREE_SUB through clone.children also
        /// shows up in original.children, while changing clone.text does not affect the original.
        /// </summary>
        public object Clone()
        {
            return new BIZ_TREE_ROOT(_TEXT, _ID, _LEAF, _CLS, _CHECKED, _CHILDREN);
        }

    }

    /// <summary>
    /// Child node placed in BIZ_TREE_ROOT.children. It adds cat_def_id and holds no children
    /// itself. Its leaf value is whatever the caller passes, since this type does not derive it
    /// from anything.
    /// </summary>
    [DataContract]
    public class BIZ_TREE_SUB : ICloneable
    {

        #region Deklaracje prywatne
        private string _TEXT;
        private string _ID;
        private string _CAT_DEF_ID;
        private bool _LEAF;
        private string _CLS;
        private bool _CHECKED;
        #endregion

        [DataMember]
        public string id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string text
        {
            get { return _TEXT; }
            set { _TEXT = value; }
        }

        [DataMember]
        public string cat_def_id
        {
            get { return _CAT_DEF_ID; }
            set { _CAT_DEF_ID = value; }
        }

        [DataMember]
        public bool leaf
        {
            get { return _LEAF; }
            set { _LEAF = value; }
        }

        [DataMember]
        public string cls
        {
            get { return _CLS; }
            set { _CLS = value; }
        }

        [DataMember]
        public bool check
        {
            get { return _CHECKED; }
            set { _CHECKED = value; }
        }
        

        /// <summary>
        /// Three strings in a row, text, id and cat_def_id, so a misordered call compiles and
        /// stores the values under the wrong members. The order also differs from the property
        /// order, where id comes first.
        /// </summary>
        public BIZ_TREE_SUB(string text, string id, string cat_def_id, bool leaf, string cls, bool check)
        {
            _TEXT = text;
            _ID = id;
            _CAT_DEF_ID = cat_def_id;
            _LEAF = leaf;
            _CLS = cls;
            _CHECKED = check;
        }
        
        /// <summary>
        /// Unlike BIZ_TREE_ROOT, this node has no list field, so the clone shares no mutable state
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return new BIZ_TREE_SUB(_TEXT, _ID, _CAT_DEF_ID, _LEAF, _CLS, _CHECKED);
        }

    }


    /// <summary>
    /// Tree node that uses the same lowercase member names as the BIZ tree nodes, adds woj_id and
    /// teryt strings, and holds its children as a List of ADM_TREE_GMI.
    /// </summary>
    [DataContract]
    public class ADM_TREE_POW : ICloneable
    {

        #region Deklaracje prywatne
        private string _TEXT;
        private string _ID;
        private string _WOJ_ID;
        private string _TERYT;
        private bool _LEAF;
        private string _CLS;
        private bool _CHECKED;
        private List<ADM_TREE_GMI> _CHILDREN;
        #endregion

        [DataMember]
        public string id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string woj_id
        {
            get { return _WOJ_ID; }
            set { _WOJ_ID = value; }
        }

        [DataMember]
        public string text
        {
            get { return _TEXT; }
            set { _TEXT = value; }
        }

        [DataMember]
        public string teryt
        {
            get { return _TERYT; }
            set { _TERYT = value; }
        }

        [DataMember]
        public bool leaf
        {
            get { return _LEAF; }
            set { _LEAF = value; }
        }

        [DataMember]
        public string cls
        {
            get { return _CLS; }
            set { _CLS = value; }
        }

        [DataMember]
        public bool check
        {
            get { return _CHECKED; }
            set { _CHECKED = value; }
        }

        [DataMember]
        public List<ADM_TREE_GMI> children
        {
            get { return _CHILDREN; }
            set { _CHILDREN = value; }
        }

        /// <summary>
        /// The first four parameters, text, id, woj_id and teryt, are all strings, and their order
        /// differs from the property order. A swapped pair compiles and silently exchanges the
        /// values.
        /// </summary>
        public ADM_TREE_POW(string text, string id, string woj_id, string teryt, bool leaf, string cls, bool check, List<ADM_TREE_GMI> children)
        {
            _TEXT = text;
            _ID = id;
            _WOJ_ID = woj_id;
            _TERYT = teryt;
            _LEAF = leaf;
            _CLS = cls;
            _CHECKED = check;
            _CHILDREN = children;
        }

        /// <summary>
        /// As in BIZ_TREE_ROOT, the clone gets the same children list reference, so adding or
        /// removing an entry through either object changes both.
        /// </summary>
        public object Clone()
        {
            return new ADM_TREE_POW(_TEXT, _ID, _WOJ_ID, _TERYT, _LEAF, _CLS, _CHECKED, _CHILDREN);
        }

    }


    /// <summary>
    /// Certificate record. The validity dates and the key material are kept as plain strings, and
    /// the id is a long. Nothing here parses or checks them, so an empty or malformed date string
    /// is carried and serialized unchanged.
    /// </summary>
    [DataContract]
    public class CERTYFIKAT : ICloneable
    {

        #region Deklaracje prywatne
        private long _ID;
        private string _SUBJECT;
        private string _ISSUER;
        private string _START_DATE;
        private string _END_DATE;
        private string _PUBLIC_KEY;
        private string _PRIVATE_KEY;
        /// <summary>
        /// Result flag carried inside each certificate record. It is independent of the Success
        /// flag on DDGCertyfikaty, and nothing here makes the two agree.
        /// </summary>
        private bool _SUCCESS;
        #endregion

        [DataMember]
        public long id
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string subject
        {
            get { return _SUBJECT; }
            set { _SUBJECT = value; }
        }

        [DataMember]
        public string issuer
        {
            get { return _ISSUER; }
            set { _ISSUER = value; }
        }

        [DataMember]
        public string startdate
        {
            get { return _START_DATE; }
            set { _START_DATE = value; }
        }

        [DataMember]
        public string enddate
        {
            get { return _END_DATE; }
            set { _END_DATE = value; }
        }

        [DataMember]
        public string publicKey
        {
            get { return _PUBLIC_KEY; }
            set { _PUBLIC_KEY = value; }
        }

        [DataMember]
        public string privateKey
        {
            get { return _PRIVATE_KEY; }
            set { _PRIVATE_KEY = value; }
        }

        [DataMember]
        public bool success
        {
            get { return _SUCCESS; }
            set { _SUCCESS = value; }
        }

        /// <summary>
        /// Takes eight positional arguments, with six strings in a row from subject to privateKey.
        /// An argument shifted by one place still compiles, so a call has to follow this order
        /// exactly, as Clone does.
        /// </summary>
        public CERTYFIKAT(long id, string subject, string issuer, string startdate, string enddate, string publicKey, string privateKey, bool success)
        {
            _ID = id;
            _SUBJECT = subject;
            _ISSUER = issuer;
            _START_DATE = startdate;
            _END_DATE = enddate;
            _PUBLIC_KEY = publicKey;
            _PRIVATE_KEY = privateKey;
            _SUCCESS = success;
        }

        /// <summary>
        /// All fields are value types or strings, so the clone is fully independent of the
        /// original.
        /// </summary>
        public object Clone()
        {
            return new CERTYFIKAT(_ID, _SUBJECT, _ISSUER, _START_DATE, _END_DATE, _PUBLIC_KEY, _PRIVATE_KEY, _SUCCESS);
        }

    }

    /// <summary>
    /// Message-and-flag pair with no explicit constructor. A new instance starts with Komunikat
    /// null and Success false until the setters are called.
    /// </summary>
    [DataContract]
    public class DDGCertyfikatKomunikat
    {
        #region Deklaracje prywatne
        private string _komunikat;
        private bool _success;
        #endregion

        [DataMember]
        public string Komunikat
        {
            get { return _komunikat; }
            set { _komunikat = value; }
        }

        [DataMember]
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }
    }

    /// <summary>
    /// Groups a list of CERTYFIKAT under one entity described by Id, Nazwa, Kod and IdTyp. Its own
    /// Success flag is set separately from each certificate's success value.
    /// </summary>
    [DataContract]
    public class DDGCertyfikaty
    {
        #region Deklaracje prywatne
        private long _id;
        private string _nazwa;
        private string _kod;
        private long _id_typ;
        /// <summary>
        /// Null until assigned, because this class creates no list. Consumers should expect either
        /// null or an empty list.
        /// </summary>
        private List<CERTYFIKAT> _certyfikaty;
        private bool _success;
        #endregion

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Nazwa
        {
            get { return _nazwa; }
            set { _nazwa = value; }
        }

        [DataMember]
        public string Kod
        {
            get { return _kod; }
            set { _kod = value; }
        }

        [DataMember]
        public long IdTyp
        {
            get { return _id_typ; }
            set { _id_typ = value; }
        }

        [DataMember]
        public List<CERTYFIKAT> Certyfikaty
        {
            get { return _certyfikaty; }
            set { _certyfikaty = value; }
        }

        [DataMember]
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }
    }

    /// <summary>
    /// Holds only a list of column names. The serializer writes the list in its current order, so
    /// the order set by the caller is the order read back.
    /// </summary>
    [DataContract]
    public class DDGDefinicjaSlownika
    {
        #region Deklaracje prywatne
        private List<string> _Kolumny;
        #endregion

        [DataMember]
        public List<string> Kolumny
        {
            get { return _Kolumny; }
            set { _Kolumny = value; }
        }
    }

    /// <summary>
    /// List-plus-count wrapper. TotalCount is set independently of the list, so a page can hold 20
    /// entries while TotalCount reports 135. Nothing here keeps TotalCount equal to Operacje.Count.
    /// </summary>
    [DataContract]
    public class DDGOperacjeBiz
    {
        #region Deklaracje prywatne
        /// <summary>
        /// With no access modifier these fields are private. Only the DataMember properties below
        /// are serialized.
        /// </summary>
        List<OPERACJE_BIZNESOWE> _Operacje;
        long _Total;
        #endregion

        [DataMember]
        public List<OPERACJE_BIZNESOWE> Operacje
        {
            get { return _Operacje; }
            set { _Operacje = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// Same list-plus-count pairing as DDGOperacjeBiz, here for REJ_DANYCH_OSOB entries. TotalCount
    /// is not tied to the list length.
    /// </summary>
    [DataContract]
    public class DDGRejDanychOsob
    {
        #region Deklaracje prywatne
        List<REJ_DANYCH_OSOB> _DaneOsobowe;
        long _Total;
        #endregion

        [DataMember]
        public List<REJ_DANYCH_OSOB> DaneOsobowe
        {
            get { return _DaneOsobowe; }
            set { _DaneOsobowe = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// List-plus-count wrapper for UR_ROLE entries. Both members default to null and 0 until set.
    /// </summary>
    [DataContract]
    public class DDGRoles
    {
        #region Deklaracje prywatne
        List<UR_ROLE> _Roles;
        long _Total;
        #endregion

        [DataMember]
        public List<UR_ROLE> Roles
        {
            get { return _Roles; }
            set { _Roles = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// Key, label and checked-flag triple with a constructor and Clone. The p-prefixed constructor
    /// parameters map one-to-one onto Key, Value and Check.
    /// </summary>
    [DataContract]
    public class DCLongStringBool : ICloneable
    {

        #region Deklaracje prywatne
        private long _Key;
        private string _Value;
        private bool _Check;
        #endregion

        [DataMember]
        public long Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        [DataMember]
        public string Value
        {
            get
            {
                return _Value;
            }
            set { _Value = value; }
        }

        [DataMember]
        public bool Check
        {
            get { return _Check; }
            set { _Check = value; }
        }


        public DCLongStringBool(long pKey, string pValue, bool pCheck)
        {
            _Key = pKey;
            _Value = pValue;
            _Check = pCheck;
        }


        /// <summary>
        /// Copies the long, the string and the bool, so the clone is fully independent of the
        /// original.
        /// </summary>
        public object Clone()
        {
            return new DCLongStringBool(_Key, _Value, _Check);
        }

    }

    /// <summary>
    /// List-plus-count wrapper for UR_GROUP entries. The count is whatever the caller assigns.
    /// </summary>
    [DataContract]
    public class DDGGroups
    {
        #region Deklaracje prywatne
        List<UR_GROUP> _Groups;
        long _Total;
        #endregion

        [DataMember]
        public List<UR_GROUP> Groups
        {
            get { return _Groups; }
            set { _Groups = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// Wraps a list of DCLongStringBool together with a separately set total.
    /// </summary>
    [DataContract]
    public class DDGLongStringBool
    {
        #region Deklaracje prywatne
        List<DCLongStringBool> _LongStringBool;
        long _Total;
        #endregion

        [DataMember]
        public List<DCLongStringBool> LongStringBool
        {
            get { return _LongStringBool; }
            set { _LongStringBool = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }

    }

    /// <summary>
    /// The fields are lowercase, but the serialized names come from the properties, Mappings and
    /// TotalCount, not from the fields.
    /// </summary>
    [DataContract]
    public class DDGRoleMappings
    {
        #region Deklaracje prywatne
        List<UR_ROLE_MAPPING> _mappings;
        long _total;
        #endregion

        [DataMember]
        public List<UR_ROLE_MAPPING> Mappings
        {
            get { return _mappings; }
            set { _mappings = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _total; }
            set { _total = value; }
        }
    }

    /// <summary>
    /// List-plus-count wrapper for UR_SERVICE entries, with the same independent TotalCount as the
    /// other wrappers.
    /// </summary>
    [DataContract]
    public class DDGServices
    {
        #region Deklaracje prywatne
        List<UR_SERVICE> _Services;
        long _Total;
        #endregion

        [DataMember]
        public List<UR_SERVICE> Services
        {
            get { return _Services; }
            set { _Services = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// Record with two longs, LP and ID, followed by four strings. The last one, DATA_WAZ_OST_CER,
    /// is a date kept as unparsed text.
    /// </summary>
    [DataContract]
    public class DDGSysZewMain : ICloneable
    {

        #region Deklaracje prywatne
        private long _LP;
        private long _ID;
        private string _TYP;
        private string _NAZWA;
        private string _KOD;
        private string _DATA_WAZ_OST_CER;
        #endregion

        [DataMember]
        public long LP
        {
            get { return _LP; }
            set { _LP = value; }
        }

        [DataMember]
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        public string TYP
        {
            get { return _TYP; }
            set { _TYP = value; }
        }

        [DataMember]
        public string NAZWA
        {
            get { return _NAZWA; }
            set { _NAZWA = value; }
        }

        [DataMember]
        public string KOD
        {
            get { return _KOD; }
            set { _KOD = value; }
        }

        [DataMember]
        public string DATA_WAZ_OST_CER
        {
            get { return _DATA_WAZ_OST_CER; }
            set { _DATA_WAZ_OST_CER = value; }
        }

        #region Konstruktory
        /// <summary>
        /// LP and ID are both longs, and TYP, NAZWA, KOD and DATA_WAZ_OST_CER are all strings, so
        /// swapped arguments within either group compile and store the values under the wrong
        /// members.
        /// </summary>
        public DDGSysZewMain(long LP, long ID, string TYP, string NAZWA, string KOD, string DATA_WAZ_OST_CER)
        {
            _LP = LP;
            _ID = ID;
            _TYP = TYP;
            _NAZWA = NAZWA;
            _KOD = KOD;
            _DATA_WAZ_OST_CER = DATA_WAZ_OST_CER;
        }
        #endregion

        #region Metody interfejsu ICloneable
        /// <summary>
        /// Passes the fields in constructor order. The result shares only immutable strings with
        /// the original.
        /// </summary>
        public object Clone()
        {
            return new DDGSysZewMain(_LP, _ID, _TYP, _NAZWA, _KOD, _DATA_WAZ_OST_CER);
        }
        #endregion
    }

    /// <summary>
    /// List-plus-count wrapper whose list holds SLOWNIKI_ADMINISTRACJA entries. The list is null
    /// until assigned.
    /// </summary>
    [DataContract]
    public class DDGSlownikiAdministracja
    {
        #region Deklaracje prywatne
        List<SLOWNIKI_ADMINISTRACJA> _Operacje;
        long _Total;
        #endregion

        [DataMember]
        public List<SLOWNIKI_ADMINISTRACJA> Operacje
        {
            get { return _Operacje; }
            set { _Operacje = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// Holds only a list of BIZ_SZCZEGOLY and carries no count, unlike most wrappers here.
    /// </summary>
    [DataContract]
    public class DDGSzczegolyBiz
    {
        #region Deklaracje prywatne
        List<BIZ_SZCZEGOLY> _Szczegoly;
        #endregion

        [DataMember]
        public List<BIZ_SZCZEGOLY> Szczegoly
        {
            get { return _Szczegoly; }
            set { _Szczegoly = value; }
        }
    }

    /// <summary>
    /// TotalCount here is an int, not a long as in the other wrappers, so it cannot exceed
    /// 2,147,483,647. With no Order set on either member, DataContractSerializer writes Szczegoly
    /// before TotalCount, because members are sorted alphabetically and S comes before T, whatever
    /// the declaration order.
    /// </summary>
    [DataContract]
    public class DDGSzczegolyBizIIP
    {
        #region Deklaracje prywatne
        List<BIZ_SZCZEGOLY_IIP> _Szczegoly;
        private int _totalCount;
        #endregion

        [DataMember]
        public int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        [DataMember]
        public List<BIZ_SZCZEGOLY_IIP> Szczegoly
        {
            get { return _Szczegoly; }
            set { _Szczegoly = value; }
        }
    }

    /// <summary>
    /// List-only wrapper for ZAS_COMBO entries, with no total count.
    /// </summary>
    [DataContract]
    public class DDGZasilanieCombo
    {
        #region Deklaracje prywatne
        List<ZAS_COMBO> _Elementy;
        #endregion

        [DataMember]
        public List<ZAS_COMBO> Elementy
        {
            get { return _Elementy; }
            set { _Elementy = value; }
        }
    }

    /// <summary>
    /// List-plus-count wrapper for ZAS_GRID entries. Its count field is named _TotalCount, but the
    /// serialized name is still TotalCount, taken from the property.
    /// </summary>
    [DataContract]
    public class DDGZasilanieGrid
    {
        #region Deklaracje prywatne
        List<ZAS_GRID> _Operacje;
        long _TotalCount;
        #endregion

        [DataMember]
        public List<ZAS_GRID> Operacje
        {
            get { return _Operacje; }
            set { _Operacje = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; }
        }
    }

    /// <summary>
    /// List-plus-count wrapper for ZlecSprawWew entries. Both members stay at their defaults until
    /// set.
    /// </summary>
    [DataContract]
    public class DDGZlecSprawWew
    {
        #region Deklaracje prywatne
        List<ZlecSprawWew> _Zlecenia;
        long _Total;
        #endregion

        [DataMember]
        public List<ZlecSprawWew> Zlecenia
        {
            get { return _Zlecenia; }
            set { _Zlecenia = value; }
        }

        [DataMember]
        public long TotalCount
        {
            get { return _Total; }
            set { _Total = value; }
        }
    }

    /// <summary>
    /// Obiekt sfery danych - szczegóły operacji zasilenia.
    /// </summary>
    [DataContract]
    public class DFZasilanieSzczegoly: ICloneable
    {

        #region Deklaracje prywatne
        /// <summary>
        /// The dates and the run time are stored as text, so no parsing, ordering check or time
        /// zone conversion happens in this class. For example, an end date earlier than the start
        /// date is kept as given.
        /// </summary>
        private string _NAZWA_SYSTEMU;
        /// <summary>
        /// The only numeric field. It is a long, and this class fixes no unit for it.
        /// </summary>
        private long _ROZMIAR_PRZESLANYCH_DANYCH;
        private string _DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH;
        private string _DATA_ROZPOCZECIA_ZASILENIA;
        private string _DATA_ZAKONCZENIA_ZASILENIA;
        private string _CZAS_WYKONANIA_OPERACJI_ZASILENIA;
        private string _NAZWA_RAPORTU_NIEZGODNOSCI;
        #endregion


        #region Właściwości dopuszczalne do serializacji
        /// <summary>
        /// Nazwa systemu zewnętrznego.
        /// </summary>
        [DataMember]
        public string NAZWA_SYSTEMU
        {
            get { return _NAZWA_SYSTEMU; }
            set { _NAZWA_SYSTEMU = value; }
        }

        /// <summary>
        /// Rozmiar przesłanych danych.
        /// </summary>
        [DataMember]
        public long ROZMIAR_PRZESLANYCH_DANYCH
        {
            get { return _ROZMIAR_PRZESLANYCH_DANYCH; }
            set { _ROZMIAR_PRZESLANYCH_DANYCH = value; }
        }

        /// <summary>
        /// Data rozpoczęcia weryfikacji danych.
        /// </summary>
        [DataMember]
        public string DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH
        {
            get { return _DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH; }
            set { _DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH = value; }
        }

        /// <summary>
        /// Data rozpoczęcia zasilenia.
        /// </summary>
        [DataMember]
        public string DATA_ROZPOCZECIA_ZASILENIA
        {
            get { return _DATA_ROZPOCZECIA_ZASILENIA; }
            set { _DATA_ROZPOCZECIA_ZASILENIA = value; }
        }

        /// <summary>
        /// Data zakończenia zasilenia.
        /// </summary>
        [DataMember]
        public string DATA_ZAKONCZENIA_ZASILENIA
        {
            get { return _DATA_ZAKONCZENIA_ZASILENIA; }
            set { _DATA_ZAKONCZENIA_ZASILENIA = value; }
        }

        /// <summary>
        /// Czas wykonania operacji zasilenia.
        /// </summary>
        [DataMember]
        public string CZAS_WYKONANIA_OPERACJI_ZASILENIA
        {
            get { return _CZAS_WYKONANIA_OPERACJI_ZASILENIA; }
            set { _CZAS_WYKONANIA_OPERACJI_ZASILENIA = value; }
        }

        /// <summary>
        /// Nazwa raportu niezgodności.
        /// </summary>
        [DataMember]
        public string NAZWA_RAPORTU_NIEZGODNOSCI
        {
            get { return _NAZWA_RAPORTU_NIEZGODNOSCI; }
            set { _NAZWA_RAPORTU_NIEZGODNOSCI = value; }
        }
        #endregion


        #region Konstruktory

        /// <summary>
        /// Konstruktor klasy z parametrami.
        /// </summary>
        public DFZasilanieSzczegoly(string NAZWA_SYSTEMU, long ROZMIAR_PRZESLANYCH_DANYCH,
                                string DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH, string DATA_ROZPOCZECIA_ZASILENIA,
                                string DATA_ZAKONCZENIA_ZASILENIA, string CZAS_WYKONANIA_OPERACJI_ZASILENIA,
                                string NAZWA_RAPORTU_NIEZGODNOSCI)
        {
            // The parameters have the same names as the properties, so inside this constructor the
            // bare names refer to the arguments. The values go straight into the backing fields
            // and bypass the setters.
            this._NAZWA_SYSTEMU = NAZWA_SYSTEMU;
            this._ROZMIAR_PRZESLANYCH_DANYCH = ROZMIAR_PRZESLANYCH_DANYCH;
            this._DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH = DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH;
            this._DATA_ROZPOCZECIA_ZASILENIA = DATA_ROZPOCZECIA_ZASILENIA;
            this._DATA_ZAKONCZENIA_ZASILENIA = DATA_ZAKONCZENIA_ZASILENIA;
            this._CZAS_WYKONANIA_OPERACJI_ZASILENIA = CZAS_WYKONANIA_OPERACJI_ZASILENIA;
            this._NAZWA_RAPORTU_NIEZGODNOSCI = NAZWA_RAPORTU_NIEZGODNOSCI;
        }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public DFZasilanieSzczegoly()
        {

        }
            #endregion


        /// <summary>
        /// Metoda klonowania obiektu.
        /// </summary>
        public object Clone()
        {
            // Rebuilds the object through the seven-argument constructor. An instance made with
            // the parameterless constructor has null strings and a size of 0, and its clone
            // carries those same defaults.
            return new DFZasilanieSzczegoly(_NAZWA_SYSTEMU, _ROZMIAR_PRZESLANYCH_DANYCH,
                                _DATA_ROZPOCZECIA_WERYFIKACJI_DANYCH, _DATA_ROZPOCZECIA_ZASILENIA,
                                _DATA_ZAKONCZENIA_ZASILENIA, _CZAS_WYKONANIA_OPERACJI_ZASILENIA,
                                _NAZWA_RAPORTU_NIEZGODNOSCI);
        }

    }

}
