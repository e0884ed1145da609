/*
 * Carries one grid row of nine settable properties over private fields as a data contract, with no
 * logic. It does not derive from DDGObiektRC. It declares its own IdObiektu as a non-nullable
 * long, so that member is always sent.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGDokumentRC
    {
        #region // ----------------- Fields ---------------

        /// <summary>
        /// A long field starts at 0, and 0 is serialized like any other value, so a receiver cannot
        /// tell an unset id from an id of zero.
        /// </summary>
        private long _idObiektu;
        private string _nrKancelaryjny;
        private string _opisRodzaju;
        private string _opisKategorii;
        private string _sygnatura;
        /// <summary>
        /// Both dates are DateTime?, so either may be null independently of the other, and nothing
        /// here checks their order.
        /// </summary>
        private System.DateTime? _dataWystawienia;
        private System.DateTime? _dataWplywu;
        private string _nazwaInstytucji;
        private string _opisDokumentu;

        #endregion

        #region // ---------------- Properties -----------

        [DataMember]
        public long IdObiektu
        {
            get { return _idObiektu; }
            set { _idObiektu = value; }
        }

        [DataMember]
        public string NrKancelaryjny {
            get { return _nrKancelaryjny; }
            set { _nrKancelaryjny = value; }
        }

        [DataMember]
        public string OpisRodzaju {
            get { return _opisRodzaju; }
            set { _opisRodzaju = value; }
        }

        [DataMember]
        public string OpisKategorii {
            get { return _opisKategorii; }
            set { _opisKategorii = value; }
        }

        [DataMember]
        public string Sygnatura {
            get { return _sygnatura; }
            set { _sygnatura = value; }
        }

        [DataMember]
        public System.DateTime? DataWystawienia {
            get { return _dataWystawienia; }
            set { _dataWystawienia = value; }
        }

        [DataMember]
        public System.DateTime? DataWplywu {
            get { return _dataWplywu; }
            set { _dataWplywu = value; }
        }

        [DataMember]
        public string NazwaInstytucji {
            get { return _nazwaInstytucji; }
            set { _nazwaInstytucji = value; }
        }

        [DataMember]
        public string OpisDokumentu {
            get { return _opisDokumentu; }
            set { _opisDokumentu = value; }
        }

        #endregion
    }
}
