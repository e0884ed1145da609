/*
 * Holds one record of five fields, a long identifier, two strings, a long PRIORYTET and an int
 * CZYAKTYWNY, each behind a get/set property marked DataMember, and offers an empty constructor
 * beside one that sets all five. The data contract serializer runs neither constructor when it
 * reads data, so deserialized objects are filled only through the setters.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class S_TRYBYROBGEOD
    {

        private long _IDTRYBUROBGEOD;

        private string _KODTRYBUROBGEOD;

        private string _OPISTRYBUROBGEOD;

        /// <summary>
        /// PRIORYTET is unbounded, and 0 is both its unset value and a valid one.
        /// </summary>
        private long _PRIORYTET;

        private int _CZYAKTYWNY;
        
        #region Właściwości (Properties)
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDTRYBUROBGEOD
        {
            get
            {
                return this._IDTRYBUROBGEOD;
            }
            set
            {
                this._IDTRYBUROBGEOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KODTRYBUROBGEOD
        {
            get
            {
                return this._KODTRYBUROBGEOD;
            }
            set
            {
                this._KODTRYBUROBGEOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPISTRYBUROBGEOD
        {
            get
            {
                return this._OPISTRYBUROBGEOD;
            }
            set
            {
                this._OPISTRYBUROBGEOD = value;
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
        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor bez paramterów dla propercji
        /// <c>nullable == true</c>
        /// </summary>
        public S_TRYBYROBGEOD()
        {
        }

        /// <summary>
        /// Konsturktor z parametrem dla propercji
        /// <c>nullable == false</c>
        /// </summary>		
        public S_TRYBYROBGEOD(long idTrybuRobGeod, string kodTrybuRobGeod, string OpisTrybuRobGeod, long priorytet, int czyAktywny)

        {
            // The arguments go straight into the fields in declaration order; idTrybuRobGeod and
            // priorytet are both long, so swapping them compiles and stores each in the other's
            // field.
            this._IDTRYBUROBGEOD = idTrybuRobGeod;
            this._KODTRYBUROBGEOD = kodTrybuRobGeod;
            // The parameter OpisTrybuRobGeod starts with a capital letter unlike the others, but
            // it is an ordinary parameter and fills OPISTRYBUROBGEOD.
            this._OPISTRYBUROBGEOD = OpisTrybuRobGeod;
            this._PRIORYTET = priorytet;
            this._CZYAKTYWNY = czyAktywny;
        }
        #endregion

    }
}
