/*
 * Plain data contracts for rows of the Osrodek tables, sent over the service channel. Two are link
 * records that tie an IDASORTROBGEOD either to a class or to a material. The other two are
 * reservation records, one with a building number and one with a parcel number. Each class only
 * keeps private fields behind [DataMember] get/set properties, with no logic between them. No
 * DataMember sets a Name or an Order, so the property names are the wire element names and the
 * serializer writes them in alphabetical order; renaming a property therefore changes the
 * contract. The two reservation classes can be created in code only through their full
 * constructors.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    /// <summary>
    /// Link row between IDKLASY and IDASORTROBGEOD. It declares no constructor, so it is created
    /// empty and filled through the setters. Its non-nullable long and int members read 0 until
    /// they are set, or when they are absent from the message.
    /// </summary>
    [DataContract]
    public class ASORTKLASYOB
    {
        #region private fields
        private long    _IDASORTKLASYOB  ;
        private long    _IDKLASY         ;
        private long    _IDASORTROBGEOD  ;
        /// <summary>
        /// PRIORYTET is carried as a plain long; nothing here orders its values or limits their
        /// range.
        /// </summary>
        private long    _PRIORYTET       ;
        /// <summary>
        /// CZYAKTYWNY is an int rather than a bool, so any integer can travel; the class does not
        /// restrict it to 0 and 1.
        /// </summary>
        private int    _CZYAKTYWNY      ;


        #endregion private fields

        #region public properties
         [DataMember]
        public long IDASORTKLASYOB
        {
            get { return _IDASORTKLASYOB;}
            set { _IDASORTKLASYOB = value;}
        }

         [DataMember]
        public long IDKLASY
        {
            get { return _IDKLASY;}
            set { _IDKLASY = value;}
        }

         [DataMember]
        public long IDASORTROBGEOD
        {
            get { return _IDASORTROBGEOD;}
            set { _IDASORTROBGEOD = value;}
        }

         [DataMember]
        public long PRIORYTET
        {
            get { return _PRIORYTET;}
            set { _PRIORYTET = value;}
        }

         [DataMember]
        public int CZYAKTYWNY
        {
            get { return _CZYAKTYWNY;}
            set { _CZYAKTYWNY = value;}
        }
        #endregion public properties
    }

    /// <summary>
    /// Link row between IDMATERIALYWYD and IDASORTROBGEOD, shaped like ASORTKLASYOB: it has no
    /// constructor, and every member is a non-nullable long that defaults to 0.
    /// </summary>
    [DataContract]
    public class ASORTYMENTMATERIALYWYD
    {
        #region private fields
        private long    _IDASORTYMENTMATERIALYWYD;
        private long    _IDMATERIALYWYD          ;
        private long    _IDASORTROBGEOD          ;


        #endregion private fields

        #region public properties
         [DataMember]
        public long IDASORTYMENTMATERIALYWYD
        {
            get { return _IDASORTYMENTMATERIALYWYD;}
            set { _IDASORTYMENTMATERIALYWYD = value;}
        }

         [DataMember]
        public long IDMATERIALYWYD
        {
            get { return _IDMATERIALYWYD;}
            set { _IDMATERIALYWYD = value;}
        }

         [DataMember]
        public long IDASORTROBGEOD
        {
            get { return _IDASORTROBGEOD;}
            set { _IDASORTROBGEOD = value;}
        }
        #endregion public properties
    }

    /// <summary>
    /// Reservation record carrying NREWBUD. Unlike the two link classes, every id here is nullable,
    /// so a missing value is sent as null instead of 0. STATUS is the only non-nullable member, so
    /// it always holds a value, which is default(EStatusRezerwacji) when nothing sets it.
    /// </summary>
    [DataContract]
    public class DCRezerwNrBud
    {
        #region private fields
        private Nullable<long>    _IDGMINY         ;
        private Nullable<long>    _IDBUDYNKUREZERW ;
        private Nullable<long>    _IDROBOTYGEOD    ;
        private Nullable<long>    _IDOBREBU        ;
        private Nullable<long>    _IDARKUSZA       ;
        private Nullable<long>    _IDDZIALKI       ;
        /// <summary>
        /// NREWBUD is a nullable long, while NRDZIALKI below is a string. The class does not derive
        /// one from the other and does not check either against IDDZIALKI.
        /// </summary>
        private Nullable<long>    _NREWBUD         ;
        private Nullable<long>    _IDOPERATORA     ;
        /// <summary>
        /// DATAREZERW is set only through the constructor or the setter; nothing here fills it with
        /// the current time.
        /// </summary>
        private Nullable<DateTime> _DATAREZERW      ;
        private string     _UWAGI           ;
        private EStatusRezerwacji _STATUS          ;
        /// <summary>
        /// These field names mirror DcStan's DataUtw, DataWer and DataArch, but this class does not
        /// derive from DcStan, so changes made there do not reach it.
        /// </summary>
        private Nullable<DateTime> _DATAUTW         ;
        private Nullable<DateTime> _DATAWER         ;
        private Nullable<long>    _IDTRANS         ;
        private Nullable<DateTime> _DATAARCH        ;
        private string     _NRDZIALKI       ;


        #endregion private fields

        #region public properties
         [DataMember]
        public Nullable<long> IDGMINY
        {
            get { return _IDGMINY;}
            set { _IDGMINY = value;}
        }

         [DataMember]
        public Nullable<long> IDBUDYNKUREZERW
        {
            get { return _IDBUDYNKUREZERW;}
            set { _IDBUDYNKUREZERW = value;}
        }

         [DataMember]
        public Nullable<long> IDROBOTYGEOD
        {
            get { return _IDROBOTYGEOD;}
            set { _IDROBOTYGEOD = value;}
        }

         [DataMember]
        public Nullable<long> IDOBREBU
        {
            get { return _IDOBREBU;}
            set { _IDOBREBU = value;}
        }

         [DataMember]
        public Nullable<long> IDARKUSZA
        {
            get { return _IDARKUSZA;}
            set { _IDARKUSZA = value;}
        }

         [DataMember]
        public Nullable<long> IDDZIALKI
        {
            get { return _IDDZIALKI;}
            set { _IDDZIALKI = value;}
        }

         [DataMember]
        public Nullable<long> NREWBUD
        {
            get { return _NREWBUD;}
            set { _NREWBUD = value;}
        }

         [DataMember]
        public Nullable<long> IDOPERATORA
        {
            get { return _IDOPERATORA;}
            set { _IDOPERATORA = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAREZERW
        {
            get { return _DATAREZERW;}
            set { _DATAREZERW = value;}
        }

         [DataMember]
        public string UWAGI
        {
            get { return _UWAGI;}
            set { _UWAGI = value;}
        }

         [DataMember]
        public EStatusRezerwacji STATUS
        {
            get { return _STATUS;}
            set { _STATUS = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAUTW
        {
            get { return _DATAUTW;}
            set { _DATAUTW = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAWER
        {
            get { return _DATAWER;}
            set { _DATAWER = value;}
        }

         [DataMember]
        public Nullable<long> IDTRANS
        {
            get { return _IDTRANS;}
            set { _IDTRANS = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAARCH
        {
            get { return _DATAARCH;}
            set { _DATAARCH = value;}
        }

         [DataMember]
        public string NRDZIALKI
        {
            get { return _NRDZIALKI;}
            set { _NRDZIALKI = value;}
        }
        #endregion public properties

        #region constructor
        /// <summary>
        /// Copies every argument straight into its field, with no null checks and no defaults, so
        /// callers must pass all sixteen values by position. Swapping two adjacent
        /// Nullable&lt;long&gt; arguments, such as p_IDOBREBU and p_IDARKUSZA, still compiles, so
        /// the argument order must follow the parameter list exactly. The data contract serializer
        /// does not call this constructor when it reads a message.
        /// </summary>
        public DCRezerwNrBud(
        Nullable<long>  p_IDGMINY,
        Nullable<long>  p_IDBUDYNKUREZERW,
        Nullable<long>  p_IDROBOTYGEOD,
        Nullable<long>  p_IDOBREBU,
        Nullable<long>  p_IDARKUSZA,
        Nullable<long>  p_IDDZIALKI,
        Nullable<long>  p_NREWBUD,
        Nullable<long>  p_IDOPERATORA,
        Nullable<DateTime>  p_DATAREZERW,
        string  p_UWAGI,
        EStatusRezerwacji  p_STATUS,
        Nullable<DateTime>  p_DATAUTW,
        Nullable<DateTime>  p_DATAWER,
        Nullable<long>  p_IDTRANS,
        Nullable<DateTime>  p_DATAARCH,
        string  p_NRDZIALKI
        )
        {
            _IDGMINY = p_IDGMINY;
            _IDBUDYNKUREZERW = p_IDBUDYNKUREZERW;
            _IDROBOTYGEOD = p_IDROBOTYGEOD;
            _IDOBREBU = p_IDOBREBU;
            _IDARKUSZA = p_IDARKUSZA;
            _IDDZIALKI = p_IDDZIALKI;
            _NREWBUD = p_NREWBUD;
            _IDOPERATORA = p_IDOPERATORA;
            _DATAREZERW = p_DATAREZERW;
            _UWAGI = p_UWAGI;
            _STATUS = p_STATUS;
            _DATAUTW = p_DATAUTW;
            _DATAWER = p_DATAWER;
            _IDTRANS = p_IDTRANS;
            _DATAARCH = p_DATAARCH;
            _NRDZIALKI = p_NRDZIALKI;
        }
        #endregion constructor
    }

    /// <summary>
    /// Reservation of a parcel number, built like DCRezerwNrBud with the same kind of nullable ids,
    /// dates, IDTRANS and non-nullable STATUS. IDDZIALKIREZERW is its own id. The number is held
    /// both as the string NRDZIALKI and as two nullable longs, NRDZIALKILICZ and NRDZIALKIMIAN.
    /// </summary>
    [DataContract]
    public class DCRezerwNrDzialek
    {
        #region private fields
        private Nullable<long>    _IDGMINY         ;
        private Nullable<long>    _IDDZIALKIREZERW ;
        private Nullable<long>    _IDROBOTYGEOD    ;
        private Nullable<long>    _IDOBREBU        ;
        private Nullable<long>    _IDARKUSZA       ;
        private string     _NRDZIALKI       ;
        /// <summary>
        /// NRDZIALKILICZ and NRDZIALKIMIAN are stored separately from NRDZIALKI. Nothing here
        /// builds the string from them or parses the string into them, so if the three must agree,
        /// the caller has to keep them in step.
        /// </summary>
        private Nullable<long>    _NRDZIALKILICZ   ;
        private Nullable<long>    _NRDZIALKIMIAN   ;
        private Nullable<long>    _IDOPERATORA     ;
        private Nullable<DateTime> _DATAREZERW      ;
        private string     _UWAGI           ;
        private EStatusRezerwacji _STATUS          ;
        private Nullable<DateTime> _DATAUTW         ;
        private Nullable<DateTime> _DATAWER         ;
        private Nullable<long>    _IDTRANS         ;
        private Nullable<DateTime> _DATAARCH        ;
        /// <summary>
        /// IDDZIALKI is the last field and the last constructor parameter here, whereas
        /// DCRezerwNrBud takes it as its sixth argument, so code that builds both classes cannot
        /// reuse one argument order.
        /// </summary>
        private Nullable<long>    _IDDZIALKI       ;


        #endregion private fields

        #region public properties
         [DataMember]
        public Nullable<long> IDGMINY
        {
            get { return _IDGMINY;}
            set { _IDGMINY = value;}
        }

         [DataMember]
        public Nullable<long> IDDZIALKIREZERW
        {
            get { return _IDDZIALKIREZERW;}
            set { _IDDZIALKIREZERW = value;}
        }

         [DataMember]
        public Nullable<long> IDROBOTYGEOD
        {
            get { return _IDROBOTYGEOD;}
            set { _IDROBOTYGEOD = value;}
        }

         [DataMember]
        public Nullable<long> IDOBREBU
        {
            get { return _IDOBREBU;}
            set { _IDOBREBU = value;}
        }

         [DataMember]
        public Nullable<long> IDARKUSZA
        {
            get { return _IDARKUSZA;}
            set { _IDARKUSZA = value;}
        }

         [DataMember]
        public string NRDZIALKI
        {
            get { return _NRDZIALKI;}
            set { _NRDZIALKI = value;}
        }

         [DataMember]
        public Nullable<long> NRDZIALKILICZ
        {
            get { return _NRDZIALKILICZ;}
            set { _NRDZIALKILICZ = value;}
        }

         [DataMember]
        public Nullable<long> NRDZIALKIMIAN
        {
            get { return _NRDZIALKIMIAN;}
            set { _NRDZIALKIMIAN = value;}
        }

         [DataMember]
        public Nullable<long> IDOPERATORA
        {
            get { return _IDOPERATORA;}
            set { _IDOPERATORA = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAREZERW
        {
            get { return _DATAREZERW;}
            set { _DATAREZERW = value;}
        }

         [DataMember]
        public string UWAGI
        {
            get { return _UWAGI;}
            set { _UWAGI = value;}
        }

         [DataMember]
        public EStatusRezerwacji STATUS
        {
            get { return _STATUS;}
            set { _STATUS = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAUTW
        {
            get { return _DATAUTW;}
            set { _DATAUTW = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAWER
        {
            get { return _DATAWER;}
            set { _DATAWER = value;}
        }

         [DataMember]
        public Nullable<long> IDTRANS
        {
            get { return _IDTRANS;}
            set { _IDTRANS = value;}
        }

         [DataMember]
        public Nullable<DateTime> DATAARCH
        {
            get { return _DATAARCH;}
            set { _DATAARCH = value;}
        }

         [DataMember]
        public Nullable<long> IDDZIALKI
        {
            get { return _IDDZIALKI;}
            set { _IDDZIALKI = value;}
        }
        #endregion public properties

        #region constructor
        /// <summary>
        /// Assigns each of the seventeen arguments to its field unchanged, with no validation, so
        /// null ids and a null NRDZIALKI are accepted. As with DCRezerwNrBud, deserialization
        /// bypasses this constructor. Members absent from the message are then left at null, or at
        /// the zero enum value for STATUS.
        /// </summary>
        public DCRezerwNrDzialek(
        Nullable<long>  p_IDGMINY,
        Nullable<long>  p_IDDZIALKIREZERW,
        Nullable<long>  p_IDROBOTYGEOD,
        Nullable<long>  p_IDOBREBU,
        Nullable<long>  p_IDARKUSZA,
        string  p_NRDZIALKI,
        Nullable<long>  p_NRDZIALKILICZ,
        Nullable<long>  p_NRDZIALKIMIAN,
        Nullable<long>  p_IDOPERATORA,
        Nullable<DateTime>  p_DATAREZERW,
        string  p_UWAGI,
        EStatusRezerwacji  p_STATUS,
        Nullable<DateTime>  p_DATAUTW,
        Nullable<DateTime>  p_DATAWER,
        Nullable<long>  p_IDTRANS,
        Nullable<DateTime>  p_DATAARCH,
        Nullable<long>  p_IDDZIALKI
        )
        {
            _IDGMINY = p_IDGMINY;
            _IDDZIALKIREZERW = p_IDDZIALKIREZERW;
            _IDROBOTYGEOD = p_IDROBOTYGEOD;
            _IDOBREBU = p_IDOBREBU;
            _IDARKUSZA = p_IDARKUSZA;
            _NRDZIALKI = p_NRDZIALKI;
            _NRDZIALKILICZ = p_NRDZIALKILICZ;
            _NRDZIALKIMIAN = p_NRDZIALKIMIAN;
            _IDOPERATORA = p_IDOPERATORA;
            _DATAREZERW = p_DATAREZERW;
            _UWAGI = p_UWAGI;
            _STATUS = p_STATUS;
            _DATAUTW = p_DATAUTW;
            _DATAWER = p_DATAWER;
            _IDTRANS = p_IDTRANS;
            _DATAARCH = p_DATAARCH;
            _IDDZIALKI = p_IDDZIALKI;
        }
        #endregion constructor
    }
}
