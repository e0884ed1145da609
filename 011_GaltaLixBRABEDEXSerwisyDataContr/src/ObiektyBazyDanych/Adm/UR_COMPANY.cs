/*
 * Holds one company record of fourteen strings and two nullable Int64 values, COMPANYID and
 * PARENTID, as a WCF data contract. The record is filled either through its single all-field
 * constructor or through the property setters. Clone copies it by passing every field back into
 * that constructor. Every property is a plain get/set with no validation, so empty, null or
 * malformed values such as a bad NIP pass through unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
    public class UR_COMPANY : ICloneable
    {
		#region Pola
		/// <summary>
		/// COMPANYID and PARENTID are Int64?, so unlike a plain Int64 they can hold null as well as
		/// a number.
		/// </summary>
		private Int64? _COMPANYID;
        private String _COMPANY_NAME;
        private String _COMPANY_SHORT_NAME;
        private String _STREET;
        private String _POSTAL_CODE;
        private String _CITY;
        private String _PHONE;
        private String _FAX;
        private String _EMAIL;
        private String _REGON;
        private String _BANK_ACCOUNT;
        private String _NUMERDOMU;
        private String _NUMERLOKALU;
        private String _NIP;
        private String _OSOBAKONTAKTOWA;        
        private Int64? _PARENTID;

		#endregion
		#region Metody Zbioru
		/// <summary>
		/// Properties are listed in a different order from the fields. Without an Order setting,
		/// DataContractSerializer sorts members alphabetically, so this listing order does not
		/// change the serialized form.
		/// </summary>
		[DataMember]
		public Int64? PARENTID { get => _PARENTID; set => _PARENTID = value; }
		[DataMember]
		public String OSOBAKONTAKTOWA { get => _OSOBAKONTAKTOWA; set => _OSOBAKONTAKTOWA = value; }
		[DataMember]
		public String NIP { get => _NIP; set => _NIP = value; }
		[DataMember]
		public String NUMERLOKALU { get => _NUMERLOKALU; set => _NUMERLOKALU = value; }
		[DataMember]
		public String NUMERDOMU { get => _NUMERDOMU; set => _NUMERDOMU = value; }
		[DataMember]
		public String BANK_ACCOUNT { get => _BANK_ACCOUNT; set => _BANK_ACCOUNT = value; }
		[DataMember]
		public String REGON { get => _REGON; set => _REGON = value; }
		[DataMember]
		public String EMAIL { get => _EMAIL; set => _EMAIL = value; }
		[DataMember]
		public String FAX { get => _FAX; set => _FAX = value; }
		[DataMember]
		public String PHONE { get => _PHONE; set => _PHONE = value; }
		[DataMember]
		public String CITY { get => _CITY; set => _CITY = value; }
		[DataMember]
		public String POSTAL_CODE { get => _POSTAL_CODE; set => _POSTAL_CODE = value; }
		[DataMember]
		public String STREET { get => _STREET; set => _STREET = value; }
		[DataMember]
		public String COMPANY_SHORT_NAME { get => _COMPANY_SHORT_NAME; set => _COMPANY_SHORT_NAME = value; }
		[DataMember]
		public String COMPANY_NAME { get => _COMPANY_NAME; set => _COMPANY_NAME = value; }
		[DataMember]
		public Int64? COMPANYID { get => _COMPANYID; set => _COMPANYID = value; }

		/// <summary>
		/// This is the only constructor, so creating a company in code means passing all sixteen
		/// values. DataContractSerializer does not run constructors when it reads an instance, so
		/// deserialization works without a parameterless one. Parameters map one to one onto fields
		/// in declaration order. Many of them are adjacent strings, so swapping two of them, for
		/// example pSTREET and pCITY, still compiles but stores each value in the wrong field.
		/// </summary>
		public UR_COMPANY(Int64? pCOMPANYID, String pCOMPANY_NAME, String pCOMPANY_SHORT_NAME, String pSTREET, String pPOSTAL_CODE, String pCITY, String pPHONE, String pFAX, String pEMAIL, String pREGON, String pBANK_ACCOUNT, String pNUMERDOMU, String pNUMERLOKALU, String pNIP, String pOSOBAKONTAKTOWA, Int64? pPARENTID)
        {
            _COMPANYID = pCOMPANYID;
            _COMPANY_NAME = pCOMPANY_NAME;
            _COMPANY_SHORT_NAME = pCOMPANY_SHORT_NAME;
            _STREET = pSTREET;
            _POSTAL_CODE = pPOSTAL_CODE;
            _CITY = pCITY;
            _PHONE = pPHONE;
            _FAX = pFAX;
            _EMAIL = pEMAIL;
            _REGON = pREGON;
            _BANK_ACCOUNT = pBANK_ACCOUNT;
            _NUMERDOMU = pNUMERDOMU;
            _NUMERLOKALU = pNUMERLOKALU;
            _NIP = pNIP;
            _OSOBAKONTAKTOWA = pOSOBAKONTAKTOWA;
            _PARENTID = pPARENTID;
        }
        #endregion
        #region Metody Instancji        
        /// <summary>
        /// Builds a new UR_COMPANY by passing the current field values to the constructor in the
        /// same order. The copy shares the string instances, which strings being immutable makes
        /// harmless, and the Int64? values are copied by value. A later property change on either
        /// object therefore leaves the other unchanged. The result is typed object and must be cast
        /// back by the caller.
        /// </summary>
        public object Clone()
        {
            return new UR_COMPANY(_COMPANYID, _COMPANY_NAME, _COMPANY_SHORT_NAME, _STREET, _POSTAL_CODE, _CITY, _PHONE, _FAX, _EMAIL, _REGON, _BANK_ACCOUNT, _NUMERDOMU, _NUMERLOKALU, _NIP, _OSOBAKONTAKTOWA, _PARENTID);
        }

        #endregion
    }
}
