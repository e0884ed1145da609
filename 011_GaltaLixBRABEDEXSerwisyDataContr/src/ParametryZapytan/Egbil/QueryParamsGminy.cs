/*
 * Holds fourteen optional values as a DataContractSerializer contract. Each private field sits
 * behind a DataMember property whose getter and setter pass the value through unchanged. The
 * constructor assigns null to thirteen of the fields, which is the value the runtime already gives
 * them, and leaves the list field unassigned. A deserialized instance skips the constructor but
 * ends up in the same state, because no field has a non-null start value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ParametryZapytan.Egbil
{
    [DataContract]
    public class QueryParamsGminy
    {
        /// <summary>
        /// The field names never reach the wire; the serializer works through the properties, so
        /// the property names must stay in step with the other side.
        /// </summary>
        private Nullable<Int64> _IdWojewodztwa;
        private Nullable<Int64> _IdObiektu;
        private Nullable<Int64> _IdPowiatu;
        private Nullable<Int64> _IdGminyS;
        private String _KodTeryt;
        private Nullable<Decimal> _Bufor;
        private Nullable<Int64> _NumerPodzapytaniaIn;
        private Nullable<Int64> _NumerPodzapytaniaNotIn;
        private String _PoleSortowania;
        private String _KierunekSortowania;
        private Nullable<Int32> _ElementyOd;
        private Nullable<Int32> _LiczbaElementow;
        /// <summary>
        /// Not assigned in the constructor, so it stays null until set. A null list and an empty
        /// one serialize differently.
        /// </summary>
        private IList<Int64> _IdDodatkowychWynikowWyszukiwania;
        private Nullable<Int64> _NumerPodzapytaniaOstatecznyWynik;

        /// <summary>
        /// Every assignment here stores the same null the field would hold anyway, so new and
        /// deserialized objects start alike.
        /// </summary>
        public QueryParamsGminy()
        {
            this._IdWojewodztwa = null;
            this._IdPowiatu = null;
            this._IdGminyS = null;
            this._IdObiektu = null;
            this._KodTeryt = null;
            this._Bufor = null;
            this._NumerPodzapytaniaIn = null;
            this._NumerPodzapytaniaNotIn = null;
            this._PoleSortowania = null;
            this._KierunekSortowania = null;
            this._ElementyOd = null;
            this._LiczbaElementow = null;
            this._NumerPodzapytaniaOstatecznyWynik = null;
        }

        [DataMember]
        public Nullable<Int64> IdWojewodztwa
        {
            get { return this._IdWojewodztwa; }
            set { this._IdWojewodztwa = value; }
        }

        [DataMember]
        public Nullable<Int64> IdObiektu
        {
            get { return this._IdObiektu; }
            set { this._IdObiektu = value; }
        }

        [DataMember]
        public Nullable<Int64> IdPowiatu
        {
            get { return this._IdPowiatu; }
            set { this._IdPowiatu = value; }
        }

        [DataMember]
        public Nullable<Int64> IdGminyS
        {
            get { return this._IdGminyS; }
            set { this._IdGminyS = value; }
        }

        /// <summary>
        /// Stored as the given text; nothing checks its length, characters or whether it is empty.
        /// </summary>
        [DataMember]
        public String KodTeryt
        {
            get { return this._KodTeryt; }
            set { this._KodTeryt = value; }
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
        /// LiczbaElementow and ElementyOd are Nullable&lt;Int32&gt; rather than Int64 like the
        /// identifiers, so no value above 2,147,483,647 can be carried in them.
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

        /// <summary>
        /// The list reference is stored as given, not copied, so later changes through the caller's
        /// reference show up here.
        /// </summary>
        [DataMember]
        public IList<Int64> IdDodatkowychWynikowWyszukiwania
        {
            get { return this._IdDodatkowychWynikowWyszukiwania; }
            set { this._IdDodatkowychWynikowWyszukiwania = value; }
        }

        [DataMember]
        public String PoleSortowania
        {
            get { return this._PoleSortowania; }
            set { this._PoleSortowania = value; }
        }

        [DataMember]
        public Nullable<Int64> NumerPodzapytaniaOstatecznyWynik
        {
            get { return this._NumerPodzapytaniaOstatecznyWynik; }
            set { this._NumerPodzapytaniaOstatecznyWynik = value; }
        }
    }
}
