/*
 * Declares a data contract of optional values, mostly Nullable<Int64>, carried by
 * DataContractSerializer through DataMember properties. Thirteen properties pass through to
 * private fields, while PoleSortowania and NumerPodzapytaniaOstatecznyWynik are auto-properties
 * with no named field. Both kinds serialize the same way, by property name. The constructor sets
 * members to null, which is the runtime's own default, so new and deserialized instances start
 * alike. No property checks another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    [DataContract]
    public class QueryParamsObreby
    {
        /// <summary>
        /// Only the properties are data members, so these field names are private detail and can
        /// change without touching the wire format.
        /// </summary>
        private Nullable<Int64> _IdObiektu;
        private Nullable<Int64> _IdWojewodztwa;
        private Nullable<Int64> _IdPowiatu;
        private Nullable<Int64> _IdGminyS;
        private Nullable<Int64> _IdGminy;
        private string _NrObrebu;
        private Nullable<Decimal> _Bufor;
        private Nullable<Int64> _NumerPodzapytaniaIn;
        private Nullable<Int64> _NumerPodzapytaniaNotIn;
        private string _KierunekSortowania;
        private Nullable<Int32> _ElementyOd;
        private Nullable<Int32> _LiczbaElementow;
        /// <summary>
        /// Never assigned in the constructor, so it is null until a caller or the serializer sets
        /// it.
        /// </summary>
        private IList<Int64> _IdDodatkowychWynikowWyszukiwania;

        /// <summary>
        /// Leaves IdDodatkowychWynikowWyszukiwania and NumerPodzapytaniaOstatecznyWynik unassigned;
        /// both start as null anyway.
        /// </summary>
        public QueryParamsObreby()
        {
            this._IdWojewodztwa = null;
            this._IdGminyS = null;
            this._IdPowiatu = null;
            this._IdObiektu = null;
            this._IdGminy = null;
            this._NrObrebu = null;
            this._Bufor = null;
            this._NumerPodzapytaniaIn = null;
            this._NumerPodzapytaniaNotIn = null;
            this._KierunekSortowania = null;
            // PoleSortowania has no named field in this class, so it is set through its property,
            // unlike the field assignments around it.
            this.PoleSortowania = null;
            this._ElementyOd = null;
            this._LiczbaElementow = null;
        }

        [DataMember]
        public Nullable<Int64> IdObiektu
        {
            get { return this._IdObiektu; }
            set { this._IdObiektu = value; }
        }

        [DataMember]
        public Nullable<Int64> IdWojewodztwa
        {
            get { return this._IdWojewodztwa; }
            set { this._IdWojewodztwa = value; }
        }

        [DataMember]
        public Nullable<Int64> IdGminyS
        {
            get { return this._IdGminyS; }
            set { this._IdGminyS = value; }
        }

        [DataMember]
        public Nullable<Int64> IdPowiatu
        {
            get { return this._IdPowiatu; }
            set { this._IdPowiatu = value; }
        }

        [DataMember]
        public Nullable<Int64> IdGminy
        {
            get { return this._IdGminy; }
            set { this._IdGminy = value; }
        }

        /// <summary>
        /// NrObrebu is stored as the given text, whether null, empty or padded; nothing here
        /// normalizes it.
        /// </summary>
        [DataMember]
        public String NrObrebu
        {
            get { return this._NrObrebu; }
            set { this._NrObrebu = value; }
        }

        [DataMember]
        public Nullable<Decimal> Bufor
        {
            get { return this._Bufor; }
            set { this._Bufor = value; }
        }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaIn
        {
            get { return this._NumerPodzapytaniaIn; }
            set { this._NumerPodzapytaniaIn = value; }
        }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaNotIn
        {
            get { return this._NumerPodzapytaniaNotIn; }
            set { this._NumerPodzapytaniaNotIn = value; }
        }

        /// <summary>
        /// Nullable&lt;Int32&gt;, so values range from -2,147,483,648 to 2,147,483,647, and null
        /// means no value was given.
        /// </summary>
        [DataMember]
        public Nullable<Int32> LiczbaElementow
        {
            get { return this._LiczbaElementow; }
            set { this._LiczbaElementow = value; }
        }

        [DataMember]
        public Nullable<Int32> ElementyOd
        {
            get { return this._ElementyOd; }
            set { this._ElementyOd = value; }
        }

        [DataMember]
        public String KierunekSortowania
        {
            get { return _KierunekSortowania; }
            set { this._KierunekSortowania = value; }
        }

        [DataMember]
        public IList<Int64> IdDodatkowychWynikowWyszukiwania
        {
            get { return this._IdDodatkowychWynikowWyszukiwania; }
            set { this._IdDodatkowychWynikowWyszukiwania = value; }
        }

        /// <summary>
        /// Here PoleSortowania is an auto-property, while QueryParamsGminy wraps it in a private
        /// field; both serialize identically by name.
        /// </summary>
        [DataMember]
        public String PoleSortowania { get; set; }

        /// <summary>
        /// Reached only through this auto-property and not set by the constructor, so it starts as
        /// null.
        /// </summary>
        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaOstatecznyWynik { get; set; }
    }
}
