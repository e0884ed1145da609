/*
 * Carries one record of thirty serializable values, plus a derived display text, through data
 * contract serialization, and supports copying through Clone. The constructor takes all thirty
 * values by position, and Clone hands the current fields straight back to it in the same order.
 * Those two lists must stay aligned whenever a member is added, removed or reordered. Opis is
 * computed on each read from USERNAME and USER_FULL_NAME, and because it has no DataMember
 * attribute it is not part of the serialized contract.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    [DataContract]
    public class UR_USER : ICloneable
    {
        private Int64? _USERID;
        [DataMember]
        public Int64? USERID
        {
            get { return _USERID; }
            set { _USERID = value; }
        }
        private Int64? _IDPOWIATU;
        [DataMember]
        public Int64? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }
        private string _USERNAME;
        [DataMember]
        public string USERNAME
        {
            get { return _USERNAME; }
            set { _USERNAME = value; }
        }
        private string _USER_FULL_NAME;
        [DataMember]
        public string USER_FULL_NAME
        {
            get { return _USER_FULL_NAME; }
            set { _USER_FULL_NAME = value; }
        }
        private string _USER_DESCRIPTION;
        [DataMember]
        public string USER_DESCRIPTION
        {
            get { return _USER_DESCRIPTION; }
            set { _USER_DESCRIPTION = value; }
        }
        private string _USER_PHONE;
        [DataMember]
        public string USER_PHONE
        {
            get { return _USER_PHONE; }
            set { _USER_PHONE = value; }
        }
        private string _USER_EMAIL;
        [DataMember]
        public string USER_EMAIL
        {
            get { return _USER_EMAIL; }
            set { _USER_EMAIL = value; }
        }
        /// <summary>
        /// CAN_NOT_CHANGE_PASS, PASS_NEVER_EXPIRED and MUST_CHANGE_PASS are nullable 64-bit
        /// integers, not booleans. This class attaches no meaning to any value, so null, 0, 1 or
        /// anything else passes through unchanged.
        /// </summary>
        private Int64? _CAN_NOT_CHANGE_PASS;
        [DataMember]
        public Int64? CAN_NOT_CHANGE_PASS
        {
            get { return _CAN_NOT_CHANGE_PASS; }
            set { _CAN_NOT_CHANGE_PASS = value; }
        }
        private Int64? _PASS_NEVER_EXPIRED;
        [DataMember]
        public Int64? PASS_NEVER_EXPIRED
        {
            get { return _PASS_NEVER_EXPIRED; }
            set { _PASS_NEVER_EXPIRED = value; }
        }
        /// <summary>
        /// USER_STATUS and USER_STATUS_NAME are set independently, both in the constructor and
        /// through their setters. Nothing here derives the name from the status or checks that the
        /// two agree.
        /// </summary>
        private EStatusUzytkownika _USER_STATUS;
        [DataMember]
        public EStatusUzytkownika USER_STATUS
        {
            get { return _USER_STATUS; }
            set { _USER_STATUS = value; }
        }
        /// <summary>
        /// Every date in this class is a nullable DateTime, so a missing date is carried as null
        /// rather than as DateTime.MinValue. DATAWER and DATAARCH follow the same rule, unlike the
        /// string members of the same names on ELEMENTY_ADRESOW.
        /// </summary>
        private DateTime? _CREATION_DATE;
        [DataMember]
        public DateTime? CREATION_DATE
        {
            get { return _CREATION_DATE; }
            set { _CREATION_DATE = value; }
        }
        private Int64? _CREATED_BY;
        [DataMember]
        public Int64? CREATED_BY
        {
            get { return _CREATED_BY; }
            set { _CREATED_BY = value; }
        }
        private DateTime? _MODIFICATION_DATE;
        [DataMember]
        public DateTime? MODIFICATION_DATE
        {
            get { return _MODIFICATION_DATE; }
            set { _MODIFICATION_DATE = value; }
        }
        private Int64? _MODIFIED_BY;
        [DataMember]
        public Int64? MODIFIED_BY
        {
            get { return _MODIFIED_BY; }
            set { _MODIFIED_BY = value; }
        }
        /// <summary>
        /// WGLAD_DANE_OSOBOWE is the only 32-bit integer among the numeric members. Its constructor
        /// parameter is int? to match, so passing a long value needs an explicit cast.
        /// </summary>
        private Int32? _WGLAD_DANE_OSOBOWE;
        [DataMember]
        public Int32? WGLAD_DANE_OSOBOWE
        {
            get { return _WGLAD_DANE_OSOBOWE; }
            set { _WGLAD_DANE_OSOBOWE = value; }
        }
        private string _WGLAD_DANE_OSOBOWE_NUMER_ODO;
        [DataMember]
        public string WGLAD_DANE_OSOBOWE_NUMER_ODO
        {
            get { return _WGLAD_DANE_OSOBOWE_NUMER_ODO; }
            set { _WGLAD_DANE_OSOBOWE_NUMER_ODO = value; }
        }
        private DateTime? _WGLAD_DANE_OSOBOWE_DO_DNIA;
        [DataMember]
        public DateTime? WGLAD_DANE_OSOBOWE_DO_DNIA
        {
            get { return _WGLAD_DANE_OSOBOWE_DO_DNIA; }
            set { _WGLAD_DANE_OSOBOWE_DO_DNIA = value; }
        }
        private Int64? _COMPANYID;
        [DataMember]
        public Int64? COMPANYID
        {
            get { return _COMPANYID; }
            set { _COMPANYID = value; }
        }
        private string _JOB_TITLE;
        [DataMember]
        public string JOB_TITLE
        {
            get { return _JOB_TITLE; }
            set { _JOB_TITLE = value; }
        }
        private Int64? _MUST_CHANGE_PASS;
        [DataMember]
        public Int64? MUST_CHANGE_PASS
        {
            get { return _MUST_CHANGE_PASS; }
            set { _MUST_CHANGE_PASS = value; }
        }
        private string _COMPANY_NAME;
        [DataMember]
        public string COMPANY_NAME
        {
            get { return _COMPANY_NAME; }
            set { _COMPANY_NAME = value; }
        }
        private string _USER_STATUS_NAME;
        [DataMember]
        public string USER_STATUS_NAME
        {
            get { return _USER_STATUS_NAME; }
            set { _USER_STATUS_NAME = value; }
        }

        private string _DOMAIN_ALIAS;
        [DataMember]
        public string DOMAIN_ALIAS
        {
            get { return _DOMAIN_ALIAS; }
            set { _DOMAIN_ALIAS = value; }
        }
        /// <summary>
        /// LOCK_OUT_DATE and the two suspension dates are stored values only. This class never
        /// compares them with the current time and never derives a locked or suspended state from
        /// them.
        /// </summary>
        private DateTime? _LOCK_OUT_DATE;
        [DataMember]
        public DateTime? LOCK_OUT_DATE
        {
            get { return _LOCK_OUT_DATE; }
            set { _LOCK_OUT_DATE = value; }
        }
        /// <summary>
        /// The TO date is declared, taken by the constructor and passed by Clone before the FROM
        /// date. Both are DateTime?, so swapping them in a call compiles without error and silently
        /// exchanges the two values.
        /// </summary>
        private DateTime? _IS_SUSPENDED_TO_DATE;
        [DataMember]
        public DateTime? IS_SUSPENDED_TO_DATE
        {
            get { return _IS_SUSPENDED_TO_DATE; }
            set { _IS_SUSPENDED_TO_DATE = value; }
        }
        private DateTime? _IS_SUSPENDED_FROM_DATE;
        [DataMember]
        public DateTime? IS_SUSPENDED_FROM_DATE
        {
            get { return _IS_SUSPENDED_FROM_DATE; }
            set { _IS_SUSPENDED_FROM_DATE = value; }
        }

        /// <summary>
        /// The constructor and Clone list all thirty members in exactly their declaration order,
        /// ending with these four. Adding a new member in the same place in all three keeps them
        /// aligned.
        /// </summary>
        private long? _IDOBIEKTU;
        [DataMember]
        public long? IDOBIEKTU
        {
          get { return _IDOBIEKTU; }
          set { _IDOBIEKTU = value; }
        }

        private DateTime? _DATAWER;
        [DataMember]
        public DateTime? DATAWER
        {
          get { return _DATAWER; }
          set { _DATAWER = value; }
        }

        private DateTime? _DATAARCH;
        [DataMember]
        public DateTime? DATAARCH
        {
          get { return _DATAARCH; }
          set { _DATAARCH = value; }
        }

        private long? _STATUS;
        [DataMember]
        public long? STATUS
        {
          get { return _STATUS; }
          set { _STATUS = value; }
        }

        /// <summary>
        /// Returns USERNAME alone, or USERNAME followed by the full name in parentheses. For
        /// example, "admin" with "System Administrator" gives "admin (System Administrator)", and a
        /// null or empty full name gives just "admin". A null USERNAME adds nothing, so the result
        /// can be empty or start with a space.
        /// </summary>
        public string Opis
        {
            get
            {
                string wynik = string.Empty;
                wynik += _USERNAME;
                // IsNullOrEmpty lets a full name made only of spaces through, which produces text
                // such as "admin (   )".
                if (!string.IsNullOrEmpty(_USER_FULL_NAME)) { wynik += " (" + _USER_FULL_NAME + ")"; }
                return wynik;
            }
        }

        /// <summary>
        /// Every parameter is stored as given, with no validation, trimming or defaults, so a null
        /// stays null and any number is kept. DataContractSerializer creates instances without
        /// calling a constructor, so deserialized objects do not pass through these assignments.
        /// </summary>
        public UR_USER(long? userId 
            , long? idPowiatu 
            , string userName 
            , string userFullName 
            , string userDescription 
            , string userPhone 
            , string userEmail 
            , long? canNotChangePass 
            , long? passNeverExpired 
            , EStatusUzytkownika userStatus 
            , DateTime? creationDate 
            , long? createdBy 
            , DateTime? modificationDate 
            , long? modifiedBy 
            , int? wgladWDaneOsobowe 
            , string wgladWDaneOsoboweNumerOdo 
            , DateTime? wgladWDaneOsoboweDoDnia 
            , long? companyId 
            , string jobTitle 
            , long? mustChangePass
            , string companyName
            , string userStatusName
            , string domainAlias
            , DateTime? lockOutDate
            , DateTime? isSuspededToDate
            , DateTime? isSuspededFromDate
            , long? idObiektu,
            DateTime? dataWer,
            DateTime? dataArch,
            long? status)
        {
            _USERID = userId;
            _IDPOWIATU = idPowiatu;
            _USERNAME = userName;
            _USER_FULL_NAME = userFullName;
            _USER_DESCRIPTION = userDescription;
            _USER_PHONE = userPhone;
            _USER_EMAIL = userEmail;
            _CAN_NOT_CHANGE_PASS = canNotChangePass;
            _PASS_NEVER_EXPIRED = passNeverExpired;
            _USER_STATUS = userStatus;
            _CREATION_DATE = creationDate;
            _CREATED_BY = createdBy;
            _MODIFICATION_DATE = modificationDate;
            _MODIFIED_BY = modifiedBy;
            _WGLAD_DANE_OSOBOWE = wgladWDaneOsobowe;
            _WGLAD_DANE_OSOBOWE_NUMER_ODO = wgladWDaneOsoboweNumerOdo;
            _WGLAD_DANE_OSOBOWE_DO_DNIA = wgladWDaneOsoboweDoDnia;
            _COMPANYID = companyId;
            _JOB_TITLE = jobTitle;
            _MUST_CHANGE_PASS = mustChangePass;
            _COMPANY_NAME = companyName;
            _USER_STATUS_NAME = userStatusName;
            _DOMAIN_ALIAS = domainAlias;
            _LOCK_OUT_DATE = lockOutDate;
            _IS_SUSPENDED_TO_DATE = isSuspededToDate;
            _IS_SUSPENDED_FROM_DATE = isSuspededFromDate;
            _IDOBIEKTU = idObiektu;
            _DATAWER = dataWer;
            _DATAARCH = dataArch;
            _STATUS = status;
        }

        /// <summary>
        /// Returns Object, so callers must cast the result back to UR_USER. Strings and nullable
        /// values in the copy cannot be changed through the original. Many neighbouring parameters
        /// share a type, such as CAN_NOT_CHANGE_PASS and PASS_NEVER_EXPIRED, so a misplaced
        /// argument here can still compile and copy a value into the wrong member.
        /// </summary>
        public Object Clone()
        {
            return new UR_USER(_USERID, _IDPOWIATU, _USERNAME, _USER_FULL_NAME, _USER_DESCRIPTION, _USER_PHONE, _USER_EMAIL, _CAN_NOT_CHANGE_PASS, _PASS_NEVER_EXPIRED, _USER_STATUS, _CREATION_DATE, _CREATED_BY, _MODIFICATION_DATE, _MODIFIED_BY, _WGLAD_DANE_OSOBOWE, _WGLAD_DANE_OSOBOWE_NUMER_ODO, _WGLAD_DANE_OSOBOWE_DO_DNIA, _COMPANYID, _JOB_TITLE, _MUST_CHANGE_PASS, _COMPANY_NAME, _USER_STATUS_NAME, _DOMAIN_ALIAS, _LOCK_OUT_DATE, _IS_SUSPENDED_TO_DATE, _IS_SUSPENDED_FROM_DATE, _IDOBIEKTU, _DATAWER, _DATAARCH, _STATUS);
        }
    }
}
