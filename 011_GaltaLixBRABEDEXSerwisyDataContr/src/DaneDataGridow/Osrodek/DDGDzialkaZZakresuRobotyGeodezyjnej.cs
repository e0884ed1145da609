/*
 * Extends the DDGDzialka contract with two nullable long ids, so one record carries the inherited
 * data together with the two ids passed through unchanged.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    [DataContract]
    public class DDGDzialkaZZakresuRobotyGeodezyjnej : DDGDzialka
    {
        /// <summary>
        /// Both ids stay null until set; nothing here checks that they point at existing rows.
        /// </summary>
        private long? _idObiektuRobotyGeodObiekty;
        private long? _idRobotyGeodObiekty;
        
        [DataMember]
        public long? IdObiektuRobotyGeodObiekty
        {
            get { return _idObiektuRobotyGeodObiekty; }
            set { _idObiektuRobotyGeodObiekty = value; }
        }

        [DataMember]
        public long? IdRobotyGeodObiekty
        {
            get { return _idRobotyGeodObiekty; }
            set { _idRobotyGeodObiekty = value; }
        }
    }
}
