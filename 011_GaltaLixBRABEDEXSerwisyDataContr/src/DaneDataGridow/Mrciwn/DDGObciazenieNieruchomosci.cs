/*
 * Adds two free-text members, Rodzaj and Opis, to the IdObiektuRC inherited from DDGObiektRC, and
 * carries them as a data contract. Neither is checked, so null or empty text passes through.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Mrciwn
{
    [DataContract]
    public class DDGObciazenieNieruchomosci : DDGObiektRC
    {
        #region // ------------------ Fields --------------
        private string _rodzaj;
        private string _opis;

        #endregion

        #region // ------------------ Properties -------------

        [DataMember]
        public string Rodzaj
        {
            get { return _rodzaj; }
            set { _rodzaj = value; }
        }

        [DataMember]
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }

        #endregion
    }
}
