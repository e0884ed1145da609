/*
 * Holds the state of one user session: machine and session strings, user identity, a data context
 * (current or historical, with its dates), institution address fields, and the rights objects
 * WebLoginData, AccessScope, UserRightsDC, role ids and operations. A parameterless constructor
 * blanks most values, and a full constructor takes every value as given. Clone copies the session
 * by feeding the backing fields back into the full constructor. The copy is shallow: arrays and
 * nested objects are shared with the source, so changing them through the clone changes the
 * original too.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm;
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights
{
    [Serializable]
    [DataContract]
    public class UserSession : ICloneable
    {
        /// <summary>
        /// Sets every string except KodBazy and LOGIN_MESSAGE to empty, leaving those two null. The
        /// context becomes DaneAktualne, all historical dates and IdTrans become null, and
        /// IDPOWIATU becomes 0 rather than null. WebLoginData, RoleIds, Operations, AccessScope,
        /// AccessScopeMBR and UserRights stay null. The DataContractSerializer does not call
        /// constructors, so a deserialized session never gets these defaults.
        /// </summary>
        public UserSession()
        {
            _CLI_MACHINE = String.Empty;
            _CLI_SESSION = String.Empty;
            _SRV_SESSION = String.Empty;
            _USERID = 0;
            _USERNAME = String.Empty;
            _USERFULLNAME = String.Empty;
            _USERPASS = String.Empty;
            _IDPOWIATU = 0;
            _KontekstDanych = EKontekstDanych.DaneAktualne;
            _DataStanuNaDzien = null;
            _DataStanuNaDzienDo = null;
            _DataStanuNaDzienOd = null;
            _IdTrans = null;
            _NazwaInstytucji = String.Empty;
            _Miasto = String.Empty;
            _Ulica = String.Empty;
            _NumerDomu = String.Empty;
            _NrLokalu = String.Empty;
            _KodPocztowy = String.Empty;
            _Phone = String.Empty;
            _Fax = String.Empty;
            _DostepDoDanychOsFiz = false;
            UserRights = null;
        }

        /// <summary>
        /// Stores each argument as given, with no checks and no copies of arrays or objects. The
        /// parameter order puts idPowiatu before userId and dataStanuNaDzienOd before
        /// dataStanuNadzienDo, and Clone must follow that order. LOGIN_STATUS, LOGIN_MESSAGE and
        /// AccessScopeMBR are not parameters, so they keep their default values.
        /// </summary>
        public UserSession(String kodBazy, String cli_machine, String cli_session, String srv_session, Int64? idPowiatu, Int64 userId, String userName, String userFullName, String userPass, EKontekstDanych kontekstDanych, DateTime? dataStanuNaDzien, DateTime? dataStanuNaDzienOd, DateTime? dataStanuNadzienDo, Int64? idTrans, String nazwaInstytucji, String miasto, String ulica, String numerDomu, String nrLokalu, String kodPocztowy, String phone, String fax, Boolean dostepDoDanychOsFiz, WebLoginData webLoginData, Int64[] roleIds, JallaniaOperation[] operations, AccessScope accessScope, UserRightsDC userRights)
        {
            _KodBazy = kodBazy;
            _CLI_MACHINE = cli_machine;
            _CLI_SESSION = cli_session;
            _SRV_SESSION = srv_session;
            _IDPOWIATU = idPowiatu;
            _USERID = userId;
            _USERNAME = userName;
            _USERFULLNAME = userFullName;
            _USERPASS = userPass;
            _KontekstDanych = kontekstDanych;
            _DataStanuNaDzien = dataStanuNaDzien;
            _DataStanuNaDzienOd = dataStanuNaDzienOd;
            _DataStanuNaDzienDo = dataStanuNadzienDo;
            _IdTrans = idTrans;
            _NazwaInstytucji = nazwaInstytucji;
            _Miasto = miasto;
            _Ulica = ulica;
            _NumerDomu = numerDomu;
            _NrLokalu = nrLokalu;
            _KodPocztowy = kodPocztowy;
            _Phone = phone;
            _Fax = fax;
            _DostepDoDanychOsFiz = dostepDoDanychOsFiz;
            WebLoginData = webLoginData;
            RoleIds = roleIds;
            Operations = operations;
            AccessScope = accessScope;
            UserRights = userRights;
        }

        private Boolean _DostepDoDanychOsFiz;
        [DataMember]
        public Boolean DostepDoDanychOsFiz
        {
            get { return _DostepDoDanychOsFiz; }
            set { _DostepDoDanychOsFiz = value; }
        }

        [DataMember]
        public WebLoginData WebLoginData
        {
            get;
            set;
        }

        [DataMember]
        public Int64[] RoleIds
        {
            get;
            set;
        }

        [DataMember]
        public JallaniaOperation[] Operations
        {
            get;
            set;
        }

        [DataMember]
        public AccessScope AccessScope
        {
            get;
            set;
        }

        /// <summary>
        /// Neither constructor assigns this and Clone does not pass it on, so a cloned session has
        /// it null even when the source had a value.
        /// </summary>
        [DataMember]
        public double[] AccessScopeMBR
        {
            get;
            set;
        }

        [DataMember]
        public UserRightsDC UserRights
        {
            get;
            set;
        }

        /// <summary>
        /// The three DataStanu dates below are independent nullable values; nothing here checks
        /// them against this setting or checks that Od comes before Do.
        /// </summary>
        private EKontekstDanych _KontekstDanych;
        /// <summary>
        /// KONTEKST DANYCH - ubiorczy parametr ogólnie wyrażający czy pracujemy na danych aktualnych, czy na danych historycznych
        /// </summary>
        [DataMember]
        public EKontekstDanych KontekstDanych
        {
            get { return _KontekstDanych; }
            set { _KontekstDanych = value; }
        }

        private DateTime? _DataStanuNaDzien;
        /// <summary>
        /// Data stanu na dzień określająca szczegółowo uchwycony stan danych historycznych
        /// </summary>
        [DataMember]
        public DateTime? DataStanuNaDzien
        {
            get { return _DataStanuNaDzien; }
            set { _DataStanuNaDzien = value; }
        }

        private DateTime? _DataStanuNaDzienOd;
        [DataMember]
        public DateTime? DataStanuNaDzienOd
        {
            get { return _DataStanuNaDzienOd; }
            set { _DataStanuNaDzienOd = value; }
        }

        private DateTime? _DataStanuNaDzienDo;
        [DataMember]
        public DateTime? DataStanuNaDzienDo
        {
            get { return _DataStanuNaDzienDo; }
            set { _DataStanuNaDzienDo = value; }
        }

        private Int64? _IdTrans;
        [DataMember]
        public Int64? IdTrans
        {
            get { return _IdTrans; }
            set { _IdTrans = value; }
        }

        private String _KodBazy;
        [DataMember]
        public String KodBazy
        {
            get { return _KodBazy; }
            set { _KodBazy = value; }
        }
        
        private String _CLI_MACHINE;
        [DataMember]
        public String CLI_MACHINE
        {
            get { return _CLI_MACHINE; }
            set { _CLI_MACHINE = value; }
        }

        private String _CLI_SESSION;
        [DataMember]
        public String CLI_SESSION
        {
            get { return _CLI_SESSION; }
            set { _CLI_SESSION = value; }
        }

        private String _SRV_SESSION;
        [DataMember]
        public String SRV_SESSION
        {
            get { return _SRV_SESSION; }
            set { _SRV_SESSION = value; }
        }

        /// <summary>
        /// Set only through the constructors and passed on only by Clone. With no property and no
        /// DataMember it is not part of the data contract, so a session sent through the
        /// DataContractSerializer arrives with it at its default.
        /// </summary>
        private Int64? _IDPOWIATU;

        private Int64 _USERID;
        [DataMember]
        public Int64 USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }

        private String _USERNAME;
        [DataMember]
        public String USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }

        private String _USERFULLNAME;
        [DataMember]
        public String USERFULLNAME
        {
            get { return _USERFULLNAME; }
            set { _USERFULLNAME = value; }
        }

        /// <summary>
        /// Held as a plain string and marked as a DataMember, so it is present in every serialized
        /// form of the session and in every clone.
        /// </summary>
        private String _USERPASS;
        [DataMember]
        public String USERPASS
        {
            get { return _USERPASS; }
            set { _USERPASS = value; }
        }




        /// <summary>
        /// Not set by either constructor, so a new session starts at the enum's default value;
        /// Clone does not copy it or LOGIN_MESSAGE.
        /// </summary>
        private ELoginStatus _LOGIN_STATUS;
        [DataMember]
        public ELoginStatus LOGIN_STATUS
        {
            get { return _LOGIN_STATUS; }
            set { _LOGIN_STATUS = value; }
        }

        private String _LOGIN_MESSAGE;
        [DataMember]
        public String LOGIN_MESSAGE
        {
            get { return _LOGIN_MESSAGE; }
            set { _LOGIN_MESSAGE = value; }
        }
 
        private String _NazwaInstytucji;
        [DataMember]
        public String NazwaInstytucji
        {
            get { return _NazwaInstytucji; }
            set { _NazwaInstytucji = value; }
        }

        private String _Miasto;
        [DataMember]
        public String Miasto
        {
            get { return _Miasto; }
            set { _Miasto = value; }
        }

        private String _Ulica;
        [DataMember]
        public String Ulica
        {
            get { return _Ulica; }
            set { _Ulica = value; }
        }

        private String _NumerDomu;
        [DataMember]
        public String NumerDomu
        {
            get { return _NumerDomu; }
            set { _NumerDomu = value; }
        }

        private String _NrLokalu;
        [DataMember]
        public String NrLokalu
        {
            get { return _NrLokalu; }
            set { _NrLokalu = value; }
        }

        private String _KodPocztowy;
        [DataMember]
        public String KodPocztowy
        {
            get { return _KodPocztowy; }
            set { _KodPocztowy = value; }
        }

        private String _Phone;
        [DataMember]
        public String Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }

        private String _Fax;
        [DataMember]
        public String Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
        #region ICloneable Members

        /// <summary>
        /// Passes the backing fields to the full constructor in its parameter order. Strings and
        /// nullable values carry over unchanged, while WebLoginData, RoleIds, Operations,
        /// AccessScope and UserRights are passed as references and so are shared. Example: calling
        /// AddRole on the clone's WebLoginData also adds the role to the original session.
        /// LOGIN_STATUS, LOGIN_MESSAGE and AccessScopeMBR fall back to defaults in the copy.
        /// </summary>
        public object Clone()
        {
            return new UserSession(_KodBazy, _CLI_MACHINE, _CLI_SESSION, _SRV_SESSION, _IDPOWIATU, _USERID, _USERNAME, _USERFULLNAME, _USERPASS, _KontekstDanych, _DataStanuNaDzien, _DataStanuNaDzienOd, _DataStanuNaDzienDo, _IdTrans, _NazwaInstytucji, _Miasto, _Ulica, _NumerDomu, _NrLokalu, _KodPocztowy, _Phone, _Fax, _DostepDoDanychOsFiz, WebLoginData, RoleIds, Operations, this.AccessScope, this.UserRights);
        }

        #endregion
    }
}
