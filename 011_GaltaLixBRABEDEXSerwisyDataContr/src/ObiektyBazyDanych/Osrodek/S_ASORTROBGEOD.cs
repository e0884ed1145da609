/*
 * Holds one record of fifteen fields, each behind a plain get/set property marked for the data
 * contract serializer, with two constructors: an empty one and one that fills all fifteen fields
 * from positional arguments. Declaring the second means the compiler adds no default constructor,
 * so the empty one is what keeps new S_ASORTROBGEOD() compiling. The serializer runs neither
 * constructor when reading data: a deserialized object gets its values through the DataMember
 * setters, and members absent from the input stay 0 or null.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class S_ASORTROBGEOD
    {

        /// <summary>
        /// IDASORTROBGEOD is an ordinary settable member; nothing makes it read-only after
        /// construction, so it can be changed like any other field.
        /// </summary>
        private long _IDASORTROBGEOD;

        private string _KODASORTROBGEOD;

        private string _OPISASORTROBGEOD;

        private long _IDGRUPYASORTYMENTU;

        /// <summary>
        /// PRIORYTET is a long with no bounds; nothing in this class orders records by it or
        /// rejects duplicates.
        /// </summary>
        private long _PRIORYTET;

        /// <summary>
        /// CZYAKTYWNY, CZYMODERNIZACJA and REZERWACJAJEDNREJ are ints, so they take any 32-bit
        /// value; nothing here limits them to two states.
        /// </summary>
        private int _CZYAKTYWNY;

        /// <summary>
        /// The four long REZERWACJA members are independent of REZERWACJAJEDNREJ, which is an int;
        /// each is set and serialized separately.
        /// </summary>
        private long _REZERWACJADZIALEK;

        private long _REZERWACJAPUNKTOW;

        private long _REZERWACJABUDYNKOW;

        private long _REZERWACJAMIANOWNIKOW;

        private long _ZAKRESCZYOBIEKTY;

        private long _ZAKRESFILTROBIEKTOW;

        /// <summary>
        /// FILTRYWYKAZFILTROW is stored as one string; this class does not split or parse it.
        /// </summary>
        private string _FILTRYWYKAZFILTROW;

        private int _CZYMODERNIZACJA;

        private int _REZERWACJAJEDNREJ;

        #region Właściwości (Properties)
        /// <summary>
        /// Members serialize alphabetically by property name, so CZYAKTYWNY comes first and
        /// ZAKRESFILTROBIEKTOW last, not in the order declared.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDASORTROBGEOD
        {
            get
            {
                return this._IDASORTROBGEOD;
            }
            set
            {
                this._IDASORTROBGEOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KODASORTROBGEOD
        {
            get
            {
                return this._KODASORTROBGEOD;
            }
            set
            {
                this._KODASORTROBGEOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPISASORTROBGEOD
        {
            get
            {
                return this._OPISASORTROBGEOD;
            }
            set
            {
                this._OPISASORTROBGEOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDGRUPYASORTYMENTU
        {
            get
            {
                return this._IDGRUPYASORTYMENTU;
            }
            set
            {
                this._IDGRUPYASORTYMENTU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PRIORYTET
        {
            get
            {
                return this._PRIORYTET;
            }
            set
            {
                this._PRIORYTET = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CZYAKTYWNY
        {
            get
            {
                return this._CZYAKTYWNY;
            }
            set
            {
                this._CZYAKTYWNY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long REZERWACJADZIALEK
        {
            get
            {
                return this._REZERWACJADZIALEK;
            }
            set
            {
                this._REZERWACJADZIALEK = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long REZERWACJAPUNKTOW
        {
            get
            {
                return this._REZERWACJAPUNKTOW;
            }
            set
            {
                this._REZERWACJAPUNKTOW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long REZERWACJABUDYNKOW
        {
            get
            {
                return this._REZERWACJABUDYNKOW;
            }
            set
            {
                this._REZERWACJABUDYNKOW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long REZERWACJAMIANOWNIKOW
        {
            get
            {
                return this._REZERWACJAMIANOWNIKOW;
            }
            set
            {
                this._REZERWACJAMIANOWNIKOW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ZAKRESCZYOBIEKTY
        {
            get
            {
                return this._ZAKRESCZYOBIEKTY;
            }
            set
            {
                this._ZAKRESCZYOBIEKTY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ZAKRESFILTROBIEKTOW
        {
            get
            {
                return this._ZAKRESFILTROBIEKTOW;
            }
            set
            {
                this._ZAKRESFILTROBIEKTOW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FILTRYWYKAZFILTROW
        {
            get
            {
                return this._FILTRYWYKAZFILTROW;
            }
            set
            {
                this._FILTRYWYKAZFILTROW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CZYMODERNIZACJA
        {
            get
            {
                return this._CZYMODERNIZACJA;
            }
            set
            {
                this._CZYMODERNIZACJA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int REZERWACJAJEDNREJ
        {
            get
            {
                return this._REZERWACJAJEDNREJ;
            }
            set
            {
                this._REZERWACJAJEDNREJ = value;
            }
        }
        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor bez paramterów dla propercji
        /// <c>nullable == true</c>
        /// </summary>
        public S_ASORTROBGEOD()
        {
        }

        /// <summary>
        /// Konsturktor z parametrem dla propercji
        /// <c>nullable == false</c>
        /// </summary>		
        public S_ASORTROBGEOD(long idAsortRobGeod, string kodAsortRobGeod, string opisAsortRobGeod, long idGrupyAsortymentu, long priorytet, int czyAktywny, long rezerwacjaDzialek, long rezerwacjaPunktow, long rezerwacjaBudynkow, long rezerwacjaMianownikow, long zakresCzyObiekty, long zakresFiltrObiektow, string filtrWykazFiltrow, int czyModernizacja, int rezerwacjaJednRej)
        {
            // Each argument is copied straight into its field in declaration order, bypassing the
            // property setters; since those setters add no logic, the result equals setting each
            // property.
            this._IDASORTROBGEOD = idAsortRobGeod;
            this._KODASORTROBGEOD = kodAsortRobGeod;
            this._OPISASORTROBGEOD = opisAsortRobGeod;
            // Nine of the fifteen parameters are long and three are int, so passing two of them in
            // swapped positions, for example priorytet and idGrupyAsortymentu, compiles and
            // silently stores each in the other's field.
            this._IDGRUPYASORTYMENTU = idGrupyAsortymentu;
            this._PRIORYTET = priorytet;
            this._CZYAKTYWNY = czyAktywny;
            this._REZERWACJADZIALEK = rezerwacjaDzialek;
            this._REZERWACJAPUNKTOW = rezerwacjaPunktow;
            this._REZERWACJABUDYNKOW = rezerwacjaBudynkow;
            this._REZERWACJAMIANOWNIKOW = rezerwacjaMianownikow;
            // zakresCzyObiekty and zakresFiltrObiektow sit next to each other and are both long,
            // so they too can be swapped without any compiler error.
            this._ZAKRESCZYOBIEKTY = zakresCzyObiekty;
            this._ZAKRESFILTROBIEKTOW = zakresFiltrObiektow;
            // The parameter filtrWykazFiltrow fills FILTRYWYKAZFILTROW; the names differ by one
            // letter, so search for the field name when tracing where it is set.
            this._FILTRYWYKAZFILTROW = filtrWykazFiltrow;
            this._CZYMODERNIZACJA = czyModernizacja;
            this._REZERWACJAJEDNREJ = rezerwacjaJednRej;
        }
        #endregion


    }
}
