/*
 * A DDGUdzial that only reports EKlasaObiektu.UdzialGospodarowania as its object class. All its
 * data and behaviour come from the base.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGUdzialGosp : DDGUdzial
    {
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.UdzialGospodarowania; }
        }

        public DDGUdzialGosp(): base()
        {
        }
    }
}
