/*
 * Adds the same two nullable ids to the DDGObreb contract, as plain pass-through properties
 * serialized alongside the inherited members.
 */
using GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    [DataContract]
    public class DDGObrebZZakresuRobotyGeodezyjnej : DDGObreb
    {
        private long? _idObiektuRobotyGeodObiekty;
        private long? _idRobotyGeodObiekty;

        /// <summary>
        /// Null until assigned; the value is stored and returned without any check.
        /// </summary>
        [DataMember]
        public long? IdObiektuRobotyGeodObiekty { get { return _idObiektuRobotyGeodObiekty; } set { _idObiektuRobotyGeodObiekty = value; } }
        [DataMember]
        public long? IdRobotyGeodObiekty { get { return _idRobotyGeodObiekty; } set { _idRobotyGeodObiekty = value; } }
    }
}
